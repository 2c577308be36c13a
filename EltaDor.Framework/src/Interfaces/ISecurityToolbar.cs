/*
 * Contract for a toolbar that accepts a scrip by source, code, Umc and names.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface ISecurityToolbar
    {
        void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName);
    }
}

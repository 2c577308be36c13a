namespace EltaDor.Framework.Interfaces
{
    /// <summary>
    /// Marks the processors Factory.CreateFactory can make.
    /// </summary>
    public interface IFactory
    {
    }
}

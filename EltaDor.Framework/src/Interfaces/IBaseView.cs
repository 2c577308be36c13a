/*
 * Shared contract for views that hold a list of scrips. A view can add scrips from a feed packet,
 * from source, code, UMC and name strings, or as a batch of key arrays, and remove them by source
 * and UMC. It can also clear or close itself, and it takes refresh calls that carry a source
 * number, exchange, identifiers and a data packet.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.DataFeed;
    using System.Windows.Forms;

    public interface IBaseView
    {
        void AddCompleted(IPacket qP);
        void AddCompletedBatch(QuotePacket[] qP);
        void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName);
        void AddScrip(IPacket iPacket);
        void AddScrips(string[][] mapKeys);
        void ClearData();
        void CloseView();
        void RemoveScrip(string sourceName, string umc);
        /// <summary>
        /// Refresh and RefreshMarketPicture have the same parameter types, in the same order, as
        /// RefreshWatchControllerDelegate, so either method can be bound to that delegate.
        /// </summary>
        void Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket);
        void RefreshMarketPicture(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket);

        ContextMenuStrip ContextMenu { get; }

        string Name { get; set; }
        
    }
}

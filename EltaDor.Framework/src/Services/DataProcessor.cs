/*
 * Takes part in the processor and factory interfaces, but Processor throws an exception on every
 * call.
 */
using System;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Services
{
    internal class DataProcessor : IProcessors, IFactory 
    {       
        #region IProcessors Members

        public void Processor(object tradeMessage)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}

using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// This class which is responsible for the creation of processor
    /// </summary>
    public class Factory
    {
        //method to create factory
        public static IProcessors CreateFactory(IFactory factory)
        {
            if (factory is FileProcessor)
            {
                return new FileProcessor();
            }
            else if (factory is DataProcessor)
            {
                return new DataProcessor();
            }
            else if (factory is TradeProcessor)
            {
                return new TradeProcessor();
            }

            return null;
        }
    }
}

namespace EltaDor.UI.Controllers
{
    using System.Threading;

    /// <summary>
    /// Splash form close
    /// </summary>
    /// <param name="workerThread">worker thread</param>
    public delegate void splashFormClose(Thread workerThread);
}

/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using Newtonsoft.Json;

namespace EltaDor.UI.Forms.BulkOrders
{
    public delegate void GetBasketValue();
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace EltaDor.Utility
{
    #region KnownTypesBinder Class
    /// <summary>
    /// Binder for the BinaryFormatter streams the program reads back from files and servers: admits
    /// the types the program writes into the stream, given to the constructor, the plain values they
    /// hold (primitives, enums, strings, decimals, dates) and arrays and generic collections of these.
    /// Any other type in the stream is refused with a SerializationException.
    /// </summary>
    public sealed class KnownTypesBinder : SerializationBinder
    {
        #region private Data members
        private readonly Type[] knownTypes;
        #endregion

        #region Public Data members
        /// <summary>
        /// Admits a DataTable, as the program's reports and order files hold it (with the Version of its remoting format)
        /// </summary>
        public static readonly KnownTypesBinder DataTableBinder = new KnownTypesBinder(typeof(DataTable), typeof(Version));
        #endregion

        #region Constructors
        /// <summary>
        /// Admits the given types besides the plain values
        /// </summary>
        /// <param name="knownTypes">types the program writes into the stream</param>
        public KnownTypesBinder(params Type[] knownTypes)
        {
            this.knownTypes = knownTypes;
        }
        #endregion

        #region Public Methods
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsKnown(type))
                throw new SerializationException("Type is not allowed: " + typeName);
            return type;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Arrays are checked by their element type, generic collections by their arguments
        /// </summary>
        private bool IsKnown(Type type)
        {
            if (type.IsArray)
                return IsKnown(type.GetElementType());
            if (type.IsGenericType)
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsKnown(argument))
                        return false;
                }
                return type.Namespace == "System.Collections.Generic" && type.Assembly == typeof(List<>).Assembly;
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(TimeSpan) || type == typeof(object) || Array.IndexOf(knownTypes, type) >= 0;
        }
        #endregion
    }
    #endregion
}

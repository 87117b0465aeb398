/*
 * Base class for objects kept in an XML-backed store. Each instance receives a new Guid identity
 * when it is constructed. Its Delete, Save and Search members forward to the static XmlDBState,
 * which does the actual work. The parameterless overloads choose defaults: Delete is shallow and
 * Save passes true for persistData. GetSingle reuses the predicate search and returns its first
 * match or the type's default value.
 */
using CommonControls.IOHelper;
using CommonControls.ODBMS;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CommonControls.ODBMS
{
    using System;
    using System.Xml;

    [Serializable]
    public class XmlDBBase : CommonControls.ODBMS.IXmlDBSerializable
    {
        /// <summary>
        /// The constructor assigns a fresh Guid, and the Identity setter can overwrite it later.
        /// </summary>
        private System.Guid _identity;
        /// <summary>
        /// NonSerialized keeps the bound XML node out of binary serialization.
        /// </summary>
        [System.NonSerialized]
        private System.Xml.XmlNode _node;

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public XmlDBBase()
        {
            // If XmlSerializer builds the object, it calls this constructor first and then sets
            // the public Identity property from stored data, replacing this new Guid.
            this.Identity = Guid.NewGuid();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Delete()
        {
            // Shallow delete, which passes false for deep to XmlDBState.Delete.
            this.Delete(false);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Delete(bool deep)
        {
            XmlDBState.Delete(this, deep);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Save()
        {
            this.Save(true);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Save(bool persistData)
        {
            XmlDBState.SaveObject(this, persistData);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<DynamicType> Search<DynamicType>(System.Predicate<DynamicType> searchFunction)
            where DynamicType : CommonControls.ODBMS.IXmlDBSerializable
        {
            return XmlDBState.Search<DynamicType>(searchFunction);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<DynamicType> Search<DynamicType>(string query)
            where DynamicType : CommonControls.ODBMS.IXmlDBSerializable
        {
            return XmlDBState.Search<DynamicType>(query);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DynamicType GetSingle<DynamicType>(System.Predicate<DynamicType> searchFunction)
            where DynamicType : CommonControls.ODBMS.IXmlDBSerializable
        {
            // The complete match list is built before only its first element is taken. When
            // several objects match, the one returned is whichever XmlDBState.Search placed first.
            System.Collections.Generic.List<DynamicType> results = XmlDBState.Search<DynamicType>(searchFunction);
            if ((results.Count > 0))
            {
                return results[0];
            }
            // When nothing matches, the result is default(DynamicType): null for a class type, or
            // a zero-initialized value for a struct that implements the interface.
            return default(DynamicType);
        }
        
        public System.Guid Identity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._identity;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._identity = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the node out of XML serialization, just as NonSerialized does on the
        /// field for binary serialization. Neither form therefore writes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Xml.XmlNode Node
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._node;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._node = value;
            }
        }
    }
}

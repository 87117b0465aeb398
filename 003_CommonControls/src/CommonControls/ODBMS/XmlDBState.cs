using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Xml;

namespace CommonControls.ODBMS
{
    /// <summary>
    /// Special class that controls all the xml database stuff.
    /// </summary>
    public abstract class XmlDBState
    {
        /// <summary>
        /// All saved objects will be placed under that node.
        /// </summary>
        const string DatabaseMainNode = "Database";
        static XmlDocument database;
        /// <summary>
        /// Access to the saved database
        /// </summary>
        public static XmlDocument Database
        {
            get 
            {
                return database;
            }
            set 
            {
                database = value;
            }
        }
        static XmlNode mainNode;
		/// <summary>
		/// Main control node, all nodes will be saved here.
		/// </summary>
        public static XmlNode MainNode
        {
            get
            {
                return mainNode;
            }
            set
            {
                mainNode = value;
            }
        }
        static string path;
        /// <summary>
        /// full path to the database file
        /// </summary>
        public static string Path
        {
            get
            {
                return path;
            }
        }
        /// <summary>
        /// Create xml db from the selected path.
        /// </summary>
        /// <param name="path">Path of the database file. If the file exists it is loaded.</param>
        public static void OpenDatabase(string path)
        {
            // The path is kept even if the file does not exist yet, so the first save creates it.
            XmlDBState.path = path;
			// If a database file is provided we load it in memory
            if (File.Exists(path))
            {
                // With no resolver, external DTDs and entities are not fetched while loading.
                Database.XmlResolver = null;
                Database.Load(path);
            }
			// Point to the main save content, or create it for an empty database
            if (Database.ChildNodes.Count > 0)
                MainNode = Database.SelectSingleNode(DatabaseMainNode);
            else
                MainNode = Database.CreateElement(DatabaseMainNode);
            // For a new or empty document the main node was only created, not attached, so it is
            // appended here.
            if (Database.SelectSingleNode(DatabaseMainNode) == null)
            {
                Database.AppendChild(MainNode);
            }
        }

        /// <summary>
        /// Returns the group node for the type, or null before anything of that type is saved. If
        /// the old node is not in that group, or the group is missing, the exception is swallowed
        /// and nothing is removed.
        /// </summary>
        public static XmlNode RemoveCurrentObject(string typeString, IXmlDBSerializable data)
        {
            XmlNode xmlNode = null;
            //Get xml node to work with
            xmlNode = MainNode.SelectSingleNode(typeString);
            if (data.Node != null)
            {
                try
                {
                    xmlNode.RemoveChild(data.Node);
                }
                catch { }

            }
            return xmlNode;


        }

		/// <summary>
		/// Load a database from an XML content
		/// </summary>
		/// <param name="xmlContent"></param>
		public static void OpenDatabaseXml(string xmlContent)
		{
			path = null;

			// Load the content in the database, or create an empty main node if it is not valid
			try
			{
				// With no resolver, external DTDs and entities are not fetched while loading.
				Database.XmlResolver = null;
				Database.LoadXml(xmlContent);
			}
			catch (XmlException)
			{
				// Invalid content leaves an empty database that holds only the main node, so the
				// check below finds it.
				Database.RemoveAll();
				XmlElement newChild = Database.CreateElement(DatabaseMainNode);
				Database.AppendChild(newChild);
			}

			if (Database.ChildNodes.Count > 0)
				MainNode = Database.SelectSingleNode(DatabaseMainNode);
			else
				MainNode = Database.CreateElement(DatabaseMainNode);
			if (Database.SelectSingleNode(DatabaseMainNode) == null)
				Database.AppendChild(MainNode);
		}

        /// <summary>
        /// Remove from database selected node.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="deep">Delete all related nodes:object property, list children nodes.</param>
		public static void Delete(IXmlDBSerializable data, bool deep)
		{
		    if (deep)
            {
                foreach (PropertyInfo property in data.GetType().GetProperties())
                {
                    object propertyValue = property.GetValue(data, null);
                    
                    if(propertyValue is IXmlDBSerializable)
                        Delete((IXmlDBSerializable)propertyValue, true);
                    else if (propertyValue is System.Collections.IList)
                    {
                        // Only the first item is checked; every item is then cast, so a list
                        // mixing other items would throw InvalidCastException.
                        if (((System.Collections.IList)propertyValue).Count > 0 && ((System.Collections.IList)propertyValue)[0] is IXmlDBSerializable)
                        {
                            foreach (object item in (System.Collections.IList)propertyValue)
                            {
                                Delete((IXmlDBSerializable)item, true);
                            }
                        }
                    }
                }
             }
		    // The type string must match the one SaveObject uses to name the group node, the full
		    // type name.
		    RemoveCurrentObject(data.GetType().ToString(), data);
		    // Path is null when the database came from XML text, so the change stays in memory
		    // only.
		    if (Path != null)
            {
                Database.Save(Path);
            }
		}

        /// <summary>
        /// Saves @data to the assigned xml node. If node is null, will create new one.
        /// </summary>
        /// <param name="data"></param>
		public static void SaveObject(IXmlDBSerializable data, bool persistData)
		{
            Type type = data.GetType();
            string typeString = type.ToString();

            //Get xml node to work with, removing the previously saved node of the object
            XmlNode xmlNode = RemoveCurrentObject(typeString, data);

            PropertyInfo[] propertys = type.GetProperties();
            foreach (PropertyInfo prop in propertys)
            {
                //Each property have value object, get it to work with.
                object valueOfObject = prop.GetValue(data, null);

                //If current value is a node it saves itself.
                if (valueOfObject is IXmlDBSerializable)
                {
					IXmlDBSerializable tempData = (IXmlDBSerializable) valueOfObject;
					// Child objects are saved before this object is serialized.
					tempData.Save(persistData);
                }
                    //If current value is a list of nodes, than each item saves itself
                else if (valueOfObject is System.Collections.ICollection)
                {
                    // An ICollection that is not an IList is skipped.
                    System.Collections.IList listSelf = valueOfObject as System.Collections.IList;
                    if (listSelf != null)
                    {
                        // Only the first item is checked; every item is then cast, so mixed lists
                        // would throw InvalidCastException.
                        if (listSelf.Count > 0 && listSelf[0] is IXmlDBSerializable)
                        {
                            // go through all childs in list and ask them to save thirselfes.
                            foreach (object item in listSelf)
                            {
								IXmlDBSerializable tempData = (IXmlDBSerializable)item;
								tempData.Save(persistData);
			                }
                        }
                    }
                }
            }

            //If no nodes founded, create new node and assign it.
            if (xmlNode == null)
            {
				    // The group node for a type is created the first time an object of that type
				    // is saved.
				    xmlNode = Database.CreateElement(typeString);
				    MainNode.AppendChild(xmlNode);
            }

            XmlSerializer serializer = new XmlSerializer(type);
            StringWriter sw = new StringWriter();
            XmlDocument doc = new XmlDocument();

            serializer.Serialize(sw, data);
            doc.InnerXml = sw.ToString();
            if (doc.ChildNodes.Count > 0)
            {
                // Child 0 is the XML declaration that XmlSerializer writes first, so the
                // serialized object element is child 1.
                data.Node = Database.ImportNode(doc.ChildNodes[1], true);
                xmlNode.AppendChild(data.Node);
            }

            // Nothing is written to disk unless persistData is true and the database was opened
            // from a path.
            if (persistData && Path != null)
            {
                // Only save the database if persist is true
                Database.Save(Path);
            }
		}

        /// <summary>
        /// Search dynamically in existing DB.
        /// </summary>
        /// <typeparam name="DynamicType">Should inherit IXmlDBSerializable</typeparam>
        /// <param name="searchFunction">lambda expression "(DynamicType s) => ((Database)s).Type == "1""</param>
        /// <returns></returns>
        public static List<DynamicType> Search<DynamicType>(Predicate<DynamicType> searchFunction) where DynamicType : IXmlDBSerializable
        {
            //Find node with a given class name.
            Type type = typeof(DynamicType);
            // For a type A.Item this selects the //A.Item/Item elements that SaveObject writes in
            // the group node, anywhere in the document.
            XmlNodeList nodes = Database.SelectNodes(String.Format("//{0}/{1}", type.FullName, type.Name));

            //Fill list, that we will searching in it
            List<DynamicType> result = InternalDesirializeNodes<DynamicType>(nodes);
            
            //Return list of all db elements, that match predict function
            return result.FindAll(searchFunction);
        }

        /// <summary>
        /// Search all nodes of the type that match the given query condition
        /// </summary>
        /// <typeparam name="DynamicType"></typeparam>
        /// <param name="query"></param>
        /// <returns></returns>
        public static List<DynamicType> Search<DynamicType>(string query) where DynamicType : IXmlDBSerializable
        {
            Type type = typeof(DynamicType);
            List<DynamicType> result = new List<DynamicType>();
            // Single quotes become double quotes so callers can write the condition with single
            // quotes. For example, "Id='3'" on type A.Item gives //A.Item/Item[Id="3"].
            query = query.Replace("'", "\"");

            string selectNodesQuery = "//" + type.FullName + "/"
                + type.Name + "["
                + query + "]";
            try
            {
                var nodes = Database.SelectNodes(selectNodesQuery);
                if (nodes != null)
                    result = InternalDesirializeNodes<DynamicType>(nodes);
            }
            catch(Exception ex)
            {
                // Any failure while selecting or deserializing is reported with this message; the
                // cause is kept as the inner exception.
                throw new Exception("query has an incorrect syntax", ex);
            }
            return result;
            
        }

        private static List<DynamicType> InternalDesirializeNodes<DynamicType>(XmlNodeList nodes) where DynamicType : IXmlDBSerializable
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DynamicType));
            List<DynamicType> result = new List<DynamicType>();

            foreach (XmlNode item in nodes)
            {
                StringReader reader = new StringReader(item.OuterXml);
                DynamicType temp = (DynamicType)serializer.Deserialize(reader);
                // The node is kept on the object so that a later save or delete can remove this
                // exact node.
                temp.Node = item;
                result.Add(temp);
            }
            return result;
        }

        protected XmlDBState()
        {
        }


        static XmlDBState()
        {
            // Starts with an empty document so OpenDatabase and OpenDatabaseXml have something to
            // load into.
            Database = new XmlDocument();
        }
    }
}

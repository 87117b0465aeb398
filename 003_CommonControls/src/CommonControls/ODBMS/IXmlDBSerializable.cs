using System;
using System.Xml;

namespace CommonControls.ODBMS
{
    /// <summary>
    /// 可序列为XML并存储的接口
    /// </summary>
    public interface IXmlDBSerializable
    {
        /// <summary>
        /// 标识符
        /// </summary>
        Guid Identity { get; set; }

        /// <summary>
        /// 为类型做序列化后的XmlNode
        /// </summary>
        XmlNode Node { get; set; }

        /// <summary>
        /// 保存方法
        /// </summary>
        /// <param name="persistData"></param>
        void Save(bool persistData);
    }
}

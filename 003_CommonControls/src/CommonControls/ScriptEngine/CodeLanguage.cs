using System.Windows;
using System.Windows.Interop;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace CommonControls.ScriptEngine
{
    /// <summary>
    /// 源代码的语言类型
    /// </summary>
    public enum CodeLanguage
    {
        /// <summary>
        /// C#
        /// </summary>
        CSharp,

        /// <summary>
        /// VB.NET
        /// </summary>
        VBNet,
    }
}

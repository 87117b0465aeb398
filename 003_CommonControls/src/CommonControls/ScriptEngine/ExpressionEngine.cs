/*
 * Turns a caller's C# or VB.NET code text into a compiled class and runs it against a supplied
 * object, returning the result as a string. Evaluate first looks for an assembly already compiled
 * for the same language and code text, and otherwise calls CompileCodeAssembly.
 * CompileCodeAssembly builds a CodeDOM tree for ScriptNameSpace._Expression and uses the field and
 * property helpers to add its members. It then compiles that tree against every assembly currently
 * loaded in the application domain. Evaluate reaches the compiled class by reflection, so the
 * namespace, class and method names built here must match the ones it looks up.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace CommonControls.ScriptEngine
{
    /// <summary>
    /// Receives the caller's raw code text and the full source generated around it; it is raised
    /// only for C# compilations, before compiling starts.
    /// </summary>
    public delegate void CodeOutputHandler(string code, string generatedSource);

    public partial class ExpressionEngine
    {
        //External Function Handlers
        public static event CodeOutputHandler CodeOutputEvent = null;

        /// <summary>
        /// Evaluates a specified dynamic code expression and returns
        /// a string such as might be used as a value for 
        /// configuration attribute or an instance variable.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="item"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Security", "CA2102:CatchNonClsCompliantExceptionsInGeneralHandlers")]
        [SuppressMessage("Microsoft.Security", "CA2103:ReviewImperativeSecurity")]
        [SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQuerySecurity")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Evaluate(string code, object item, CodeLanguage language)
        {
            
            // Comes either from the cache or from a fresh compile, so later steps never see it
            // null unless the cache returns null.
            Assembly exprAssembly = null;

            // Includes the language so that identical text compiled as C# and as VB.NET gets
            // separate entries; code "item" in C# gives the language's string form followed by
            // ":item".
            string cacheKey = language + ":" + code;
            
            if (AssemblyCache.ContainsKey(cacheKey))
            {            
                exprAssembly = AssemblyCache.GetAssembly(cacheKey);
            }
            else
            {
                // Any compile failure throws here, before anything is added to the cache.
                exprAssembly = CompileCodeAssembly(code, item, language);
                
                AssemblyCache.Add(exprAssembly, cacheKey);
            }

            Type exprType = null;
            // Must match the namespace and class names hard-coded in CompileCodeAssembly.
            exprType = exprAssembly.GetType("ScriptNameSpace._Expression");

            // A new instance is created on every call, even when the assembly comes from the
            // cache.
            object exprInstance = Activator.CreateInstance(exprType);

            MethodInfo evaluateMethod = exprType.GetMethod("Evaluate");

            // The object passed in becomes the generated method's item parameter; a null result
            // comes back as null rather than an empty string.
            return ((evaluateMethod.Invoke(exprInstance, new object[] { item }))?.ToString());
        }

        [SuppressMessage("Microsoft.Security", "CA2103:ReviewImperativeSecurity")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Assembly CompileCodeAssembly(string codeBehind, object item, CodeLanguage language)
        {
            CodeTypeDeclaration codeClass = null;
            CodeMemberMethod memMethod = null;

            //Define custom expression class
            codeClass = new CodeTypeDeclaration("_Expression");
            // The class gets no namespace here; it is placed into ScriptNameSpace below.
            codeClass.IsClass = true;

            //Define expression evaluation method
            memMethod = new CodeMemberMethod();
            memMethod.Name = "Evaluate";
            memMethod.Attributes = MemberAttributes.Public;
            // Declared as Object so that any value the snippet returns can be passed back and
            // turned into a string by the caller.
            memMethod.ReturnType = new CodeTypeReference(typeof(Object));

            //Add method params
            memMethod.Parameters.Add(new CodeParameterDeclarationExpression(typeof(Object), "item"));

            //Add method body snippet...just wrap code-behind that was provided
            memMethod.Statements.Add(new CodeSnippetExpression(codeBehind));

            //Add imports that _Expression class has access to referenced ClassLibraries
            CodeNamespace ns = new CodeNamespace("ScriptNameSpace");
            // These imports let snippet code use types from these namespaces without qualifying
            // them.
            ns.Imports.Add(new CodeNamespaceImport("System"));
            ns.Imports.Add(new CodeNamespaceImport("System.IO"));
            ns.Imports.Add(new CodeNamespaceImport("CommonControls"));
            ns.Imports.Add(new CodeNamespaceImport("System.Collections"));
            ns.Imports.Add(new CodeNamespaceImport("System.Text"));
            ns.Imports.Add(new CodeNamespaceImport("System.Reflection"));

            //Add method to expression class
            codeClass.Members.Add(memMethod);

            //Add static backing field and property to expression class
            codeClass.Members.Add(CreateMemberField("_item", typeof(Object), MemberAttributes.Private | MemberAttributes.Static));
            // Getter body is the snippet "return _item" and the setter body is empty, so Item
            // reads the static field declared just above.
            codeClass.Members.Add(CreateCodeProperty("Item", typeof(Object), "return _item", "", MemberAttributes.Public | MemberAttributes.Static));

            ns.Types.Add(codeClass);

            //Create compile unit define custom namespace
            CodeCompileUnit unit = new CodeCompileUnit();

            unit.Namespaces.Add(ns);

            // Stays null for any language value other than the two handled below, which leads to
            // the exception at the end.
            CodeDomProvider provider = null;

            switch (language)
			{
                case CodeLanguage.CSharp:
                    provider = new CSharpCodeProvider();
                    break;
                case CodeLanguage.VBNet:
                    provider = new VBCodeProvider();
                    break;
            }            

            //Return compiled assembly
            if (provider != null)
            {
                // Source is only generated for listeners on the C# path; the VB.NET path skips
                // this step.
                if (CodeOutputEvent != null && language == CodeLanguage.CSharp)
                {
                    CodeGeneratorOptions opts = new CodeGeneratorOptions();
                    opts.BlankLinesBetweenMembers = false;
                    opts.IndentString = "\t";

                    StringWriter sWriter = new StringWriter();
                    try
                    {
                        // Produces the same source text the compiler will see, with tab indents
                        // and no blank lines between members.
                        provider.GenerateCodeFromCompileUnit(unit, sWriter, opts);
                        sWriter.Flush();
                    }
                    finally
                    {
                        sWriter.Close();
                    }

                    // The StringWriter is already closed, but its underlying StringBuilder still
                    // holds the generated text.
                    CodeOutputEvent(codeBehind, sWriter.GetStringBuilder().ToString());
                }



                CompilerParameters parms = new CompilerParameters();

                // The assembly is written to a file instead of being kept only in memory;
                // CompiledAssembly loads it afterward.
                parms.GenerateInMemory = false;


                //Get loaded assemblies
                ArrayList asmsList = new ArrayList();

                // The library that defines this engine is referenced first, so snippet code can
                // reach its types.
                Assembly exeAssembly = Assembly.GetExecutingAssembly();

                asmsList.Add(exeAssembly.Location);

                // Every assembly loaded in the current domain is also offered as a reference, so
                // snippets can use anything the host has loaded; the list can hold the same path
                // twice.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    //If the location property for the assembly cannot be obtained, it
                    //will throw an exception.  If it can be accessed, we will add it to the list.
                    try
                    {
                        // Location throws for assemblies that have no file behind them, such as
                        // dynamic ones; those are skipped.
                        asmsList.Add(assembly.Location);
                    }
                    catch { }
                }
                
                foreach (string location in asmsList)
                {
                    try
                    {
                        parms.ReferencedAssemblies.Add(location);
                    }
                    catch { }
                }
                // Added explicitly after the loaded assemblies.
                parms.ReferencedAssemblies.Add("System.dll");
                
                
                // Compiles the CodeDOM tree directly; the generated source text above is only for
                // the event.
                CompilerResults result = provider.CompileAssemblyFromDom(parms, unit);

                // Warnings alone do not stop compilation; only errors lead to the exception below.
                if (result.Errors.HasErrors)
                {
                    string errorMessages = string.Empty;

                    foreach (CompilerError err in result.Errors)
                    {
                        // Warnings are left out of the message.
                        if (err.IsWarning) continue;
                        if (errorMessages != string.Empty)
                        {
                            errorMessages += ";  ";
                        }

                        errorMessages += err.Line	+ ": "  + err.ErrorText;
                    }

                    throw new ApplicationException("Evaluation Expression Could not be compiled: " + errorMessages);    
                }

                return result.CompiledAssembly;
            }

            throw new ApplicationException("Expression could not be compiled. Compiler Provider object is not instantiated.");
        }

        /// <summary>
        /// Walks references depth-first, adding each file location once; the Contains check stops
        /// repeat visits and loops between assemblies that reference each other.
        /// </summary>
        private static void AddAssemblyLocations(ArrayList list, Assembly parentAsm)
        {
            //Get references
            AssemblyName[] asmNames = parentAsm.GetReferencedAssemblies();

            //Iterate over assmeblies for references
            foreach (AssemblyName asmName in asmNames)
            {
                // Loads the referenced assembly by its full name, which throws if it cannot be
                // found.
                Assembly reference = Assembly.Load(asmName.FullName);
                
                if (!list.Contains(reference.Location))
                {
                    list.Add(reference.Location);

                    AddAssemblyLocations(list, reference);
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQuerySecurity")]
        private static CodeMemberField CreateMemberField(string sName, string sType, MemberAttributes attribs)
        {
            // Overload that names the field's type as a string instead of a Type.
            return new CodeMemberField(sType, sName) { Attributes = attribs };
        }

        [SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQuerySecurity")]
        private static CodeMemberField CreateMemberField(string sName, Type sType, MemberAttributes attribs)
        {
            CodeMemberField field = new CodeMemberField(sType, sName);

            field.Attributes = attribs;
            
            return field;
        }

        /// <summary>
        /// Builds a public instance property backed by the named field on this, with both a getter
        /// and a setter.
        /// </summary>
        private static CodeMemberProperty CreateCodeProperty(string sPropName, string sFieldName, Type sType)
        {
            CodeMemberProperty codeProperty = new CodeMemberProperty();

            codeProperty.Name = sPropName;
            // Emits a comment line above the property in the generated source; for "Name" it reads
            // public Name { get; set; }.
            codeProperty.Comments.Add(new CodeCommentStatement(string.Format("public {0} {{ get; set; }}", sPropName)));
            codeProperty.Attributes = MemberAttributes.Public;
            codeProperty.Type = new CodeTypeReference(sType);
            codeProperty.HasGet = true;
            codeProperty.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), sFieldName)));
            codeProperty.HasSet = true;
            // The setter assigns the implicit value to this.field, which pairs with the getter's
            // return.
            codeProperty.SetStatements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), sFieldName),new CodePropertySetValueReferenceExpression()));

            return codeProperty;
        }

        /// <summary>
        /// Unlike the overload above, the getter and setter bodies are raw code snippets supplied
        /// by the caller and the access attributes are chosen by the caller.
        /// </summary>
        private static CodeMemberProperty CreateCodeProperty(string sPropName, Type propType, string expressionBody, string propFieldName, MemberAttributes attribs)
        {
            CodeMemberProperty codeProperty = new CodeMemberProperty();

            codeProperty.Type = new CodeTypeReference(propType);
            codeProperty.Name = sPropName;
            codeProperty.Comments.Add(new CodeCommentStatement(string.Format("public {0} {{ get; set; }}", sPropName)));
            codeProperty.Attributes = attribs;
            codeProperty.HasGet = true;
            codeProperty.HasSet = true;

            codeProperty.GetStatements.Add(new CodeSnippetExpression(expressionBody));
            // The propFieldName argument is used as the setter's snippet text; the Item property
            // passes an empty string here.
            codeProperty.SetStatements.Add(new CodeSnippetExpression(propFieldName));

            return codeProperty;
        }
    }
}

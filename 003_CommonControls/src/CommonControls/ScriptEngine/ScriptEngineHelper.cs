/*
 * Runs C# snippets through ExpressionEngine against a given object and reports any exception text
 * through a static event. A static flag shared by all callers stops further evaluation after one
 * snippet has thrown, until ResetCompilationFailed clears it.
 */
using System;
using System.Runtime.CompilerServices;

namespace CommonControls.ScriptEngine
{
    public class ScriptEngineHelper
    {
        public delegate void CompilationExceptionDelegate(string message);

        public static event CompilationExceptionDelegate CompilationException;

        /// <summary>
        /// Once set, each later Evaluate call skips the engine without raising the event, so
        /// ResetCompilationFailed must run before a fresh batch.
        /// </summary>
        private static bool _compilationFailed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetCompilationFailed()
        {
            _compilationFailed = false;
        }

        /// <summary>
        /// Prueft die Code-Schnippsel zur Compilierzeit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForceCompile(string snippet)
        {
            try
            {
                // A bare object stands in as the item, so the snippet runs without real data.
                var dummy = new Object();
                Evaluate(dummy, snippet);
            }
            catch (Exception e)
            {
                if (CompilationException != null)
                    CompilationException(e.Message + "\r\n" + e.StackTrace + "\r\n" + e.Source);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Evaluate(object item, string snippet)
        {
            try
            {
                if (_compilationFailed == false)
                    ExpressionEngine.Evaluate(snippet + "\r\n", item, CodeLanguage.CSharp);
            }
            catch (Exception e)
            {
                if (CompilationException != null)
                    CompilationException(e.Message + "\r\n" + e.StackTrace + "\r\n" + e.Source);
                // Set after the event is raised, so a handler still sees this failure before
                // evaluation stops.
                _compilationFailed = true;
            }
        }
    }
}

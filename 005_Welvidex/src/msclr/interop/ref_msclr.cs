/*
 * Provides helpers that free unmanaged memory when disposed. NativeBufferHandle releases its
 * buffer through Module1.ReleaseMemory. UnicodeStringMarshaler copies a managed string into
 * HGlobal memory, writes the pointer to the caller's slot, and frees the memory on Dispose.
 * marshal_context holds such helpers in _clean_up_list and disposes them together.
 */
namespace msclr.interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    internal class context_node_base
    {
        /// <summary>
        /// Static, so one value is shared by every derived helper rather than held per instance.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    internal class NativeBufferHandle: context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in Module1.ReleaseMemory on the same _ptr.
            if (disposing)
                this.DestroyBuffer();
            else
            {
                this.FinalizeBuffer();
            }
        }

        private unsafe void DestroyBuffer()
        {
            Module1.ReleaseMemory(this._ptr);
        }
        private unsafe void FinalizeBuffer()
        {
            Module1.ReleaseMemory(this._ptr);
        }
    }

    internal class UnicodeStringMarshaler: context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// StringToHGlobalUni copies the string as null-terminated UTF-16 into unmanaged memory.
        /// The pointer written through _to_object stays valid only until this object is disposed. A
        /// null string gives IntPtr.Zero, so the slot receives a null pointer.
        /// </summary>
        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            IntPtr ptr = Marshal.StringToHGlobalUni(_from_object);
            this._ip = ptr;
            *_to_object = (char*) this._ip.ToPointer();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DestroyString();
            }
            else
            {
                this.FreeString();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DestroyString()
        {
            this.FreeString();
        }
        private void FreeString()
        {
            // Skips the free when nothing was allocated, e.g. after marshaling a null string.
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }
    }

    internal class marshal_context: IDisposable
    {
        /// <summary>
        /// May hold objects of any type; CleanUp disposes only the entries that implement
        /// IDisposable.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes entries in the order they were added. An exception from one Dispose stops the
        /// loop, so later entries are not disposed.
        /// </summary>
        private void CleanUp()
        {
            IDisposable disposable;
            LinkedList<object>.Enumerator enumerator = this._clean_up_list.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    disposable = enumerator.Current as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }
    }
}

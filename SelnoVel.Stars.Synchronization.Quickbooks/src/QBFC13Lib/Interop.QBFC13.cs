/*
 * COM import of a vendor query interface under a fixed GUID, deriving from IQBBase, with one
 * read-only ORVendorListQuery getter at dispatch id 7, marshalled as a COM interface and
 * implemented by the runtime.
 */
namespace QBFC13Lib {


    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("DF330130-953C-4813-BAEC-F65DDBBFEB5B")]
    public interface IVendorQuery : IQBBase {
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        IORVendorListQuery ORVendorListQuery {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}

using Xunit;

// The device classes build their WinForms tab pages in their constructors; Mono's GDI+ crashes
// (SIGSEGV in GdipMeasureString) when test classes on parallel threads build controls at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

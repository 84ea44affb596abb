/*
 * Namespaces the files import that hold no type this build needs: declared here so that their using
 * directives resolve.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Save { }
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Execution { }
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Sign { }
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Metadata { }
namespace Torderel.PDFToolsSDK.PDFDocument.Business.SoftProofing { }
namespace Torderel.PDFToolsSDK.PDFDocument.Factories { }
namespace Torderel.PDFToolsSDK.PDFDocument.PlatformInvoke { }
namespace Torderel.PDFToolsSDK.PDFDocument.Properties { }
namespace Torderel.PDFToolsSDK.PDFDocument.Interface.Render { }

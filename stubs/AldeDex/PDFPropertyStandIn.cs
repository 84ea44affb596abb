/*
 * Stand-in for the PDFProperty object of the SybeNo PDF printer's COM server (coclass
 * PDFPropertyClass), which is not on this machine: `new PDFProperty()` creates this class. It keeps
 * every setting a caller makes and answers the getters and status calls from them. Nothing is
 * printed, so no job runs, no job log is written and the events Processing and Error never fire;
 * the calls that hand settings to a printer device context or read the job log throw
 * NotSupportedException.
 */
namespace Interop.AldeDex;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

public class PDFPropertyStandIn : PDFProperty
{
    /// <summary>The stand-in's status values: before and after Initialize(printer).</summary>
    private const int StatusNotInitialized = 0, StatusReady = 1;

    private const int E_INVALIDARG = unchecked((int)0x80070057), E_UNEXPECTED = unchecked((int)0x8000FFFF);

    private readonly SortedDictionary<string, string> settings = new();
    private readonly Dictionary<FontSet, List<string>> fonts = new() { [FontSet.Embedded] = new(), [FontSet.NeverEmbedded] = new() };
    private string printerName, errorText;
    private int errorStatus, hdc;
    private bool certificateSecurity, editRecipientsLater;
    private EncryptLevel certificateEncryptLevel;
    private PDFRecipientsCollection recipients;
    private object[] certificateSignature = { false, GraphicKind.GraphicOff, null, 0, false, LocationOrigin.UpperLeft, 0, 0, 0, 0, Unit.Inch, 0, null, null, null, null, null, false };

    public event _IPDFPropertyEvents_ProcessingEventHandler Processing;

    public event _IPDFPropertyEvents_ErrorEventHandler Error;

    public void Initialize(string setPrinterNameParam)
    {
        if (string.IsNullOrEmpty(setPrinterNameParam))
        {
            Fail(E_INVALIDARG, "Initialize needs the name of a printer.");
        }
        printerName = setPrinterNameParam;
        errorStatus = 0;
    }

    public void SetSignature(bool setSignatureParam, bool setSignatureSavePasswordParam, string signaturePasswordParam, int signaturePasswordSizeParam, string signatureCertificateFileParam, bool setSignatureGraphicParam, string signatureGraphicFileParam, int signatureTextFlagParam, bool setSignaturePositionParam, LocationOrigin locationOriginParam, int locationVerticalParam, int locationHorizontalParam, int locationWidthParam, int locationHeightParam, Unit locationUnitParam, int pageSpecifyParam, string signatureTitleParam, string signatureReasonParam, string signatureLocationParam)
        => Keep("Signature", !setSignatureParam ? "off" : $"certificate file {signatureCertificateFileParam}, password {Given(signaturePasswordParam)}{(setSignatureSavePasswordParam ? " (saved)" : "")}, graphic {(setSignatureGraphicParam ? signatureGraphicFileParam : "off")}, text flags {signatureTextFlagParam}, "
            + $"{Place(setSignaturePositionParam, locationOriginParam, locationVerticalParam, locationHorizontalParam, locationWidthParam, locationHeightParam, locationUnitParam)}, page {pageSpecifyParam}, title '{signatureTitleParam}', reason '{signatureReasonParam}', location '{signatureLocationParam}'");

    public void SetWatermark(WatermarkType watermarkTypeParam, string watermarkTextParam, string watermarkFontParam, short watermarkSizeParam, int watermarkColorParam, WatermarkStyle watermarkStyleParam, int watermarkTextAngleParam, string watermarkImageParam, int watermarkImageAngleParam, bool watermarkRatioParam, bool watermarkMagnificationParam, LocationOrigin watermarkPositionParam, int watermarkHorizontalParam, int watermarkVerticalParam, int watermarkWidthParam, int watermarkHeightParam, Unit watermarkUnitParam)
        => Keep("Watermark", watermarkTypeParam switch
        {
            WatermarkType.WatermarkOff => "off",
            WatermarkType.WatermarkText => $"text '{watermarkTextParam}', font {watermarkFontParam} {watermarkSizeParam} {watermarkStyleParam}, colour 0x{watermarkColorParam:X6}, angle {watermarkTextAngleParam}",
            _ => $"image {watermarkImageParam}, angle {watermarkImageAngleParam}, keep ratio {watermarkRatioParam}, magnify {watermarkMagnificationParam}",
        } + (watermarkTypeParam == WatermarkType.WatermarkOff ? "" : ", " + Place(true, watermarkPositionParam, watermarkVerticalParam, watermarkHorizontalParam, watermarkWidthParam, watermarkHeightParam, watermarkUnitParam)));

    public void SetWatermarkEx(WatermarkType watermarkTypeParam, string watermarkTextParam, string watermarkFontParam, short watermarkSizeParam, int watermarkColorParam, WatermarkStyle watermarkStyleParam, int watermarkTextAngleParam, string watermarkImageParam, int watermarkImageAngleParam, bool watermarkRatioParam, bool watermarkMagnificationParam, LocationOrigin watermarkPositionParam, int watermarkHorizontalParam, int watermarkVerticalParam, int watermarkWidthParam, int watermarkHeightParam, Unit watermarkUnitParam, WatermarkLayerPosition watermarkLayerPositionParam, bool setWatermarkTransparentParam, short watermarkTransparentValueParam)
    {
        SetWatermark(watermarkTypeParam, watermarkTextParam, watermarkFontParam, watermarkSizeParam, watermarkColorParam, watermarkStyleParam, watermarkTextAngleParam, watermarkImageParam, watermarkImageAngleParam, watermarkRatioParam, watermarkMagnificationParam, watermarkPositionParam, watermarkHorizontalParam, watermarkVerticalParam, watermarkWidthParam, watermarkHeightParam, watermarkUnitParam);
        if (watermarkTypeParam != WatermarkType.WatermarkOff)
        {
            settings["Watermark"] += $", {watermarkLayerPositionParam}, transparency {(setWatermarkTransparentParam ? watermarkTransparentValueParam.ToString() : "off")}";
        }
    }

    public void SetWatermarkPDF(string watermarkPDFParam, short watermarkTranceparentValueParam, WatermarkLayerPosition watermarkLayerPositionParam)
        => Keep("Watermark", $"PDF {watermarkPDFParam}, {watermarkLayerPositionParam}, transparency {watermarkTranceparentValueParam}");

    public void SetEmbedAll(FontAll fontAllParam) => Keep("Font embedding", fontAllParam.ToString());

    public void AddEmbedFont(string fontNameParam, FontSet fontSetParam) => Fonts(fontSetParam, list => list.Add(fontNameParam));

    public void DeleteEmbedFont(string fontNameParam, FontSet fontSetParam) => Fonts(fontSetParam, list => list.Remove(fontNameParam));

    public void DeleteAllFont(FontSet fontSetParam) => Fonts(fontSetParam, list => list.Clear());

    /// <summary>Walks one font list: listIDParam carries the position; an empty name ends the list.</summary>
    public void EmbedFontFirst(out string fontNameParam, FontSet fontSetParam, ref int listIDParam)
    {
        listIDParam = 0;
        EmbedFontNext(out fontNameParam, fontSetParam, ref listIDParam);
    }

    public void EmbedFontNext(out string fontNameParam, FontSet fontSetParam, ref int listIDParam)
    {
        List<string> list = fonts[fontSetParam];
        fontNameParam = listIDParam >= 0 && listIDParam < list.Count ? list[listIDParam++] : "";
    }

    public void SetOutputFile(string outputFileParam) => Keep("Output file", outputFileParam);

    public void SetOutputPath(string outputPathParam) => Keep("Output path", outputPathParam);

    public void SetPDFDocInfo(string titleParam, string authorParam, string subTitleParam, string keywordParam)
    {
        Keep("Title", titleParam);
        Keep("Author", authorParam);
        Keep("Subject", subTitleParam);
        Keep("Keywords", keywordParam);
    }

    public void SetPaperSize(PaperSize newSizeParam, short newHeightParam, short newWidthParam, short newMarginParam, Unit unitParam)
        => Keep("Paper", newSizeParam == PaperSize.CustomSize ? $"{newWidthParam} x {newHeightParam} {unitParam}, margin {newMarginParam}" : $"{newSizeParam}, margin {newMarginParam} {unitParam}");

    public void SetSecurity(bool setSecurityParam, bool setUserPasswordParam, string userPasswordStringParam, bool setMasterPasswordParam, string masterPasswordStringParam, EncryptLevel encryptLevelParam, int authorityParameterParam)
        => Security("", setSecurityParam, setUserPasswordParam, userPasswordStringParam, setMasterPasswordParam, masterPasswordStringParam, encryptLevelParam, $"0x{authorityParameterParam:X}");

    public void SetSecurityEncryptPassword(bool setSecurityParam, bool setUserPasswordParam, string userPasswordStringParam, bool setMasterPasswordParam, string masterPasswordStringParam, EncryptLevel encryptLevelParam, int authorityParameterParam)
        => Security("encrypted ", setSecurityParam, setUserPasswordParam, userPasswordStringParam, setMasterPasswordParam, masterPasswordStringParam, encryptLevelParam, $"0x{authorityParameterParam:X}");

    public void SetSecurityEx(bool setSecurityParam, bool setUserPasswordParam, string userPasswordStringParam, bool setMasterPasswordParam, string masterPasswordStringParam, EncryptLevel encryptLevelParam, AuthorityParameterType encryptTypeParam, int authorityParameterParam)
        => Security("", setSecurityParam, setUserPasswordParam, userPasswordStringParam, setMasterPasswordParam, masterPasswordStringParam, encryptLevelParam, $"{encryptTypeParam} 0x{authorityParameterParam:X}");

    public void SetSecurityEncryptPasswordEx(bool setSecurityParam, bool setUserPasswordParam, string userPasswordStringParam, bool setMasterPasswordParam, string masterPasswordStringParam, EncryptLevel encryptLevelParam, AuthorityParameterType encryptTypeParam, int authorityParameterParam)
        => Security("encrypted ", setSecurityParam, setUserPasswordParam, userPasswordStringParam, setMasterPasswordParam, masterPasswordStringParam, encryptLevelParam, $"{encryptTypeParam} 0x{authorityParameterParam:X}");

    public void SetMetadataEncryption(Encryption encryptStringParam, Encryption encryptStreamParam, Encryption encryptMetadataParam)
        => Keep("Encrypted parts", $"strings {encryptStringParam}, streams {encryptStreamParam}, metadata {encryptMetadataParam}");

    public void SetSecurityByCertificates(bool setSecurityParam, EncryptLevel encryptLevelParam, PDFRecipientsCollection recipientsCollectionDataParam, bool setEditRecipientsLaterParam)
    {
        Keep("Certificate security", setSecurityParam ? $"{encryptLevelParam}, {recipientsCollectionDataParam?.Cast<object>().Count() ?? 0} recipients, edit recipients later {setEditRecipientsLaterParam}" : "off");
        (certificateSecurity, certificateEncryptLevel, recipients, editRecipientsLater) = (setSecurityParam, encryptLevelParam, recipientsCollectionDataParam, setEditRecipientsLaterParam);
    }

    public void GetSecurityByCertificates(out bool securityParam, out EncryptLevel encryptLevelParam, out PDFRecipientsCollection recipientsCollectionDataParam, out bool editRecipientsLaterParam)
        => (securityParam, encryptLevelParam, recipientsCollectionDataParam, editRecipientsLaterParam) = (certificateSecurity, certificateEncryptLevel, recipients, editRecipientsLater);

    public void SetSignatureByCertificate(bool setSignatureParam, GraphicKind signatureGraphicParam, string signatureGraphicFileParam, int signatureTextFlagParam, bool setSignaturePositionParam, LocationOrigin locationOriginParam, int locationVerticalParam, int locationHorizontalParam, int locationWidthParam, int locationHeightParam, Unit locationUnitParam, int pageSpecifyParam, string signatureTitleParam, string signatureReasonParam, string signatureLocationParam, string signatureContactInformationParam, PDFRecipient certificateInformationParam, bool setChooseSignerLaterParam)
    {
        Keep("Certificate signature", !setSignatureParam ? "off" : $"graphic {signatureGraphicParam} {signatureGraphicFileParam}, text flags {signatureTextFlagParam}, {Place(setSignaturePositionParam, locationOriginParam, locationVerticalParam, locationHorizontalParam, locationWidthParam, locationHeightParam, locationUnitParam)}, page {pageSpecifyParam}, "
            + $"title '{signatureTitleParam}', reason '{signatureReasonParam}', location '{signatureLocationParam}', contact '{signatureContactInformationParam}', signer {(setChooseSignerLaterParam ? "chosen later" : certificateInformationParam == null ? "none" : "given")}");
        certificateSignature = new object[] { setSignatureParam, signatureGraphicParam, signatureGraphicFileParam, signatureTextFlagParam, setSignaturePositionParam, locationOriginParam, locationVerticalParam, locationHorizontalParam, locationWidthParam, locationHeightParam, locationUnitParam, pageSpecifyParam, signatureTitleParam, signatureReasonParam, signatureLocationParam, signatureContactInformationParam, certificateInformationParam, setChooseSignerLaterParam };
    }

    public void GetSignatureByCertificate(out bool signatureParam, out GraphicKind signatureGraphicParam, out string signatureGraphicFileParam, out int signatureTextFlagParam, out bool signaturePositionParam, out LocationOrigin locationOriginParam, out int locationVerticalParam, out int locationHorizontalParam, out int locationWidthParam, out int locationHeightParam, out Unit locationUnitParam, out int pageSpecifyParam, out string signatureTitleParam, out string signatureReasonParam, out string signatureLocationParam, out string signatureContactInformationParam, out PDFRecipient certificateInformationParam, out bool chooseSignerLaterParam)
    {
        object[] s = certificateSignature;
        (signatureParam, signatureGraphicParam, signatureGraphicFileParam, signatureTextFlagParam, signaturePositionParam, locationOriginParam) = ((bool)s[0], (GraphicKind)s[1], (string)s[2], (int)s[3], (bool)s[4], (LocationOrigin)s[5]);
        (locationVerticalParam, locationHorizontalParam, locationWidthParam, locationHeightParam, locationUnitParam, pageSpecifyParam) = ((int)s[6], (int)s[7], (int)s[8], (int)s[9], (Unit)s[10], (int)s[11]);
        (signatureTitleParam, signatureReasonParam, signatureLocationParam, signatureContactInformationParam, certificateInformationParam, chooseSignerLaterParam) = ((string)s[12], (string)s[13], (string)s[14], (string)s[15], (PDFRecipient)s[16], (bool)s[17]);
    }

    public void SetNoticeProcess(bool setNoticeProcessParam) => Keep("Processing events", setNoticeProcessParam ? "on" : "off");

    public void SetNoticeError(bool setNoticeErrorParam) => Keep("Error events", setNoticeErrorParam ? "on" : "off");

    public void SetForceNormalMode(NormalMode normalModelParam) => Keep("Normal mode", normalModelParam.ToString());

    public void SetPdfA(PdfAFlag pdfaFlagParam, NotCompliant notCompliantParam, string outputConditionParam)
        => Keep("PDF/A", pdfaFlagParam == PdfAFlag.PdfAOff ? "off" : $"{pdfaFlagParam}, not compliant: {notCompliantParam}, output condition '{outputConditionParam}'");

    public void SetPdfX(PdfXFlag pdfxFlagParam, ColorProfile colorProfileFlagParam, NotCompliant notCompliantParam, string outputConditionParam)
        => Keep("PDF/X", pdfxFlagParam == PdfXFlag.PdfXOff ? "off" : $"{pdfxFlagParam}, {colorProfileFlagParam}, not compliant: {notCompliantParam}, output condition '{outputConditionParam}'");

    public void SetHDC(int hdcParam)
    {
        Keep("Device context", $"0x{hdcParam:X}");
        hdc = hdcParam;
    }

    public void GetHDC(out int hdcParam) => hdcParam = hdc;

    public void GetStatus(out int statusParam) => statusParam = printerName == null ? StatusNotInitialized : StatusReady;

    public void GetErrorStatus(out int errorStatusParam) => errorStatusParam = errorStatus;

    /// <summary>The ready status reports the printer and every setting made so far, one a line.</summary>
    public void GetStatusMessage(int statusParam, out string outBufferParam)
    {
        if (statusParam != StatusNotInitialized && statusParam != StatusReady)
        {
            Fail(E_INVALIDARG, $"Unknown status {statusParam}.");
        }
        outBufferParam = statusParam == StatusNotInitialized ? "Not initialized"
            : string.Join(Environment.NewLine, new[] { $"Ready for printer {printerName}" }.Concat(settings.Select(s => $"  {s.Key}: {s.Value}")));
    }

    public void GetErrorMessage(int statusParam, out string outBufferParam)
        => outBufferParam = statusParam == 0 ? "No error" : statusParam == errorStatus ? errorText : Marshal.GetExceptionForHR(statusParam)?.Message ?? $"Unknown error {statusParam}";

    public void SetProperty(ref object valueHdcParam) => throw new NotSupportedException("The stand-in has no printer device context to set.");

    public void PutProperty(ref int devmodeParam) => throw new NotSupportedException("The stand-in has no printer DEVMODE to fill.");

    public void Reset(int hdcParam) => throw new NotSupportedException("The stand-in has no printer device context to reset.");

    public void PDFFileReadLogEvent(string pdfPathNameParam, out string timeParam, out string jobIdParam, out string statusParam, out string errorCodeParam, bool deleteFlagParam)
        => throw new NotSupportedException("The stand-in prints nothing, so it keeps no job log.");

    public void PDFFileDeleteLogEvent(ref string pdfPathNameParam) => throw new NotSupportedException("The stand-in prints nothing, so it keeps no job log.");

    private void Keep(string name, string value)
    {
        if (printerName == null)
        {
            Fail(E_UNEXPECTED, "Initialize(printer) must be called before the settings.");
        }
        settings[name] = value;
    }

    private void Fonts(FontSet set, Action<List<string>> change)
    {
        Keep($"Fonts {set}", "");
        change(fonts[set]);
        settings[$"Fonts {set}"] = string.Join(", ", fonts[set]);
    }

    private void Security(string kind, bool on, bool user, string userPassword, bool master, string masterPassword, EncryptLevel level, string authority)
        => Keep("Security", !on ? "off" : $"{level}, user password {(user ? kind + Given(userPassword) : "off")}, master password {(master ? kind + Given(masterPassword) : "off")}, permissions {authority}");

    private static string Given(string password) => string.IsNullOrEmpty(password) ? "empty" : "set";

    private static string Place(bool set, LocationOrigin origin, int vertical, int horizontal, int width, int height, Unit unit)
        => set ? $"at {origin} {horizontal},{vertical} size {width} x {height} {unit}" : "default position";

    private void Fail(int hresult, string message)
    {
        (errorStatus, errorText) = (hresult, message);
        throw new COMException(message, hresult);
    }
}

using QRCoder;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Servicio para generar códigos QR usando QRCoder.
/// </summary>
public class QrCodeService
{
    /// <summary>
    /// Genera un QR code como string SVG a partir de una URL.
    /// Usa SvgQRCode de QRCoder.
    /// </summary>
    public string GenerateQrCodeSvg(string url, int pixelsPerModule = 4)
    {
        using var qrGenerator = new QRCodeGenerator();
        // Error correction level M recovers roughly 15% of damaged codewords; longer URLs produce
        // denser codes.
        using var qrCodeData = qrGenerator.CreateQrCode(url, QRCodeGenerator.ECCLevel.M);
        using var svgQrCode = new SvgQRCode(qrCodeData);
        // pixelsPerModule scales each QR module in the SVG output.
        return svgQrCode.GetGraphic(pixelsPerModule);
    }
}

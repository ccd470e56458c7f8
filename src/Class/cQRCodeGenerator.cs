/*
 * Turns text into a QR code PNG: QRCoder builds the module matrix at error-correction level M, and
 * SkiaSharp paints it. Generuj returns that PNG as Base64. AddLabelToQrCode takes PNG bytes, such
 * as GenerateQrCode's output, and returns a new PNG with a text line added underneath.
 */
using QRCoder;
using SkiaSharp;
using System;

namespace ZaldeVel.Class
{
    internal class cQRCodeGenerator
    {
        internal static String Generuj(String ciagDoWygenerowania)
        {
            return Convert.ToBase64String(GenerateQrCode(ciagDoWygenerowania));
        }
        internal static byte[] GenerateQrCode(String payloadUrl, Int32 pixelsPerModule = 20, Int32 qrCodeSize = 300)
        {
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(payloadUrl, QRCodeGenerator.ECCLevel.M))
            {
                Int32 matrixSize = qrCodeData.ModuleMatrix.Count;
                // The image side is fixed at qrCodeSize, so module size is fractional: 300 pixels
                // over a 29-module matrix gives about 10.34. Antialiasing softens module edges
                // that fall between pixels.
                Single moduleSize = (Single)qrCodeSize / matrixSize;

                using (SKSurface surface = SKSurface.Create(new SKImageInfo(qrCodeSize, qrCodeSize)))
                {
                    SKCanvas skCanvas = surface.Canvas;

                    skCanvas.Clear(SKColors.White);

                    using SKPaint pedzel = new SKPaint { Color = SKColors.Black, IsAntialias = true };

                    for (Int32 y = 0; y < matrixSize; y++)
                    {
                        for (Int32 x = 0; x < matrixSize; x++)
                        {
                            // ModuleMatrix is indexed row first, so y picks the row and x the
                            // column; true marks a dark module drawn over the white background.
                            if (qrCodeData.ModuleMatrix[y][x])
                            {
                                skCanvas.DrawRect(x * moduleSize, y * moduleSize, moduleSize, moduleSize, pedzel);
                            }
                        }
                    }

                    using (SKImage finalImage = surface.Snapshot())
                    using (SKData data = finalImage.Encode(SKEncodedImageFormat.Png, 100))
                    {
                        return data.ToArray(); // Zwrócony PNG gotowy do zapisu lub wyświetlenia
                    }
                }
            }
        }
        internal static byte[] AddLabelToQrCode(byte[] qrPng, string label, int fontSizePx = 14)
        {
            // 1. Wczytaj QR z bajtów
            using var skBitmap = SKBitmap.Decode(qrPng);
            // The output keeps the input's width and grows only in height, by the label strip.
            int qrWidth = skBitmap.Width;
            int qrHeight = skBitmap.Height;

            // 2. Utwórz czcionkę
            using var font = new SKPaint { Typeface = SKTypeface.FromFamilyName("Arial"), TextSize = fontSizePx, Color = SKColors.Black, IsAntialias = true, TextAlign = SKTextAlign.Center };

            // The label is measured first; its height gives the output size.
            SKRect textSize = new SKRect();
            font.MeasureText(label, ref textSize);

            // Four pixels of padding are added to the measured text height; an empty label
            // measures 0 high and leaves a 4-pixel white strip.
            float textHeight = textSize.Height + 4;

            // 3. Utwórz docelową powierzchnię i narysuj obraz + napis
            using var outputSurface = SKSurface.Create(new SKImageInfo(qrWidth, qrHeight + (int)textHeight));
            var outputCanvas = outputSurface.Canvas;
            // Cleared to white so the strip under the code has the same background as the QR
            // image.
            outputCanvas.Clear(SKColors.White);

            // Rysujemy QR kod
            outputCanvas.DrawBitmap(skBitmap, new SKRect(0, 0, qrWidth, qrHeight));

            // Rysujemy tekst
            // The label is centred in the strip under the code. Text wider than the QR image is
            // not wrapped by this call.
            outputCanvas.DrawText(label, qrWidth / 2f, qrHeight + (textHeight - font.FontMetrics.Ascent - font.FontMetrics.Descent) / 2f, font);

            // 4. Zwróć PNG jako tablicę bajtów
            using (var finalImage = outputSurface.Snapshot())
            using (var png = finalImage.Encode(SKEncodedImageFormat.Png, 100))
            {
                return png.ToArray();
            }
        }

    }
}

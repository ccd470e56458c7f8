using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using QRCoder;
using SkiaSharp;
using System;

namespace ZaldeVel.Class
{
    internal class cQRCodeGenerator
    {
        /// <summary>
        /// Returns the default-sized QR PNG as Base64.
        /// </summary>
        internal static String Generuj(String ciagDoWygenerowania)
        {
            return Convert.ToBase64String(GenerateQrCode(ciagDoWygenerowania));
        }
        internal static byte[] GenerateQrCode(String payloadUrl, Int32 pixelsPerModule = 20, Int32 qrCodeSize = 300)
        {
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(payloadUrl))
            {
                Int32 matrixSize = qrCodeData.ModuleMatrix.Count;
                // Modules are fractional in size, e.g. 300 / 25 = 12 px, or 300 / 29 ≈ 10.34 px.
                // With fractional sizes, module edges are antialiased.
                Single moduleSize = (Single)qrCodeSize / matrixSize;

                using (SKSurface surface = SKSurface.Create(new SKImageInfo(qrCodeSize, qrCodeSize)))
                {
                    SKCanvas skCanvas = surface.Canvas;

                    SkiaCanvas canvas = new SkiaCanvas { Canvas = skCanvas };
                    canvas.SetDisplayScale(1.0f);
                    canvas.FillColor = Microsoft.Maui.Graphics.Colors.White;
                    // A white background is drawn first so that unset modules render white rather
                    // than transparent.
                    canvas.FillRectangle(0, 0, qrCodeSize, qrCodeSize);

                    canvas.FillColor = Microsoft.Maui.Graphics.Colors.Black;

                    for (Int32 y = 0; y < matrixSize; y++)
                    {
                        for (Int32 x = 0; x < matrixSize; x++)
                        {
                            if (qrCodeData.ModuleMatrix[y][x])
                            {
                                canvas.FillRectangle(x * moduleSize, y * moduleSize, moduleSize, moduleSize);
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
        /// <summary>
        /// Returns a new PNG: the QR image with a label strip below it that has the same width and
        /// is text height plus 4 px tall.
        /// </summary>
        internal static byte[] AddLabelToQrCode(byte[] qrPng, string label, int fontSizePx = 14)
        {
            // 1. Wczytaj QR z bajtów
            using var skBitmap = SKBitmap.Decode(qrPng);
            IImage qrImage = new SkiaImage(skBitmap);

            int qrWidth = skBitmap.Width;
            int qrHeight = skBitmap.Height;

            // 2. Utwórz czcionkę
            Microsoft.Maui.Graphics.Font font = new Microsoft.Maui.Graphics.Font("Arial", fontSizePx, FontStyleType.Normal);

            // Tymczasowa powierzchnia tylko do zmierzenia szerokości tekstu
            var tempSurface = SKSurface.Create(new SKImageInfo(1, 1));
            var tempCanvas = new SkiaCanvas { Canvas = tempSurface.Canvas };
            tempCanvas.SetDisplayScale(1.0f);
            tempCanvas.Font = font;
            tempCanvas.FontSize = fontSizePx;
            // Measuring on a 1×1 surface gives the label height before the output size is known.
            var textSize = tempCanvas.GetStringSize(label, font, fontSizePx);

            float textHeight = textSize.Height + 4;

            // 3. Utwórz docelową powierzchnię i narysuj obraz + napis
            using var outputSurface = SKSurface.Create(new SKImageInfo(qrWidth, qrHeight + (int)textHeight));
            var outputCanvas = new SkiaCanvas { Canvas = outputSurface.Canvas };
            outputCanvas.SetDisplayScale(1.0f);

            outputCanvas.FillColor = Microsoft.Maui.Graphics.Colors.White;
            outputCanvas.FillRectangle(0, 0, qrWidth, (qrHeight + (float)textHeight));

            // Rysujemy QR kod
            outputCanvas.DrawImage(qrImage, 0, 0, qrWidth, qrHeight);

            // Rysujemy tekst
            outputCanvas.Font = font;
            outputCanvas.FontSize = fontSizePx;
            outputCanvas.FontColor = Microsoft.Maui.Graphics.Colors.Black;

            var rect = new Microsoft.Maui.Graphics.RectF(0, qrHeight, qrWidth, textHeight);
            // The label is centred in the strip under the code. Text wider than the QR image is
            // not wrapped by this call.
            outputCanvas.DrawString(label, rect, HorizontalAlignment.Center, VerticalAlignment.Center);

            // 4. Zwróć PNG jako tablicę bajtów
            using (var finalImage = outputSurface.Snapshot())
            using (var png = finalImage.Encode(SKEncodedImageFormat.Png, 100))
            {
                return png.ToArray();
            }
        }

    }
}

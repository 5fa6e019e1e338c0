/*
 * Builds an A4 PDF with one image per page, then silently prints it to the default printer through
 * a bundled SumatraPDF executable, either single- or double-sided. CreatePdfAndSilentPrint runs
 * the steps in order: GeneratePdf writes the file, WaitForFileReady waits until the file can be
 * opened exclusively, and then the printer process starts. If the executable is missing, the PDF
 * opens in the system's default viewer instead. Any exception is logged, not thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using iTextSharp.text;
using iTextSharp.text.pdf;
using UnityEngine;


public class PdfPrinter
{
    public static void CreatePdfAndSilentPrint(string[] imagePaths, bool duplex)
    {
        // The file name is fixed, so each call overwrites the previous PDF.
        string pdfPath = Path.Combine(Application.persistentDataPath, "print_temp.pdf");

        try
        {
            GeneratePdf(imagePaths, pdfPath);
            WaitForFileReady(pdfPath);

            string sumatraPath = Path.Combine(Application.streamingAssetsPath, "SumatraPDF.exe");
            if (!File.Exists(sumatraPath))
            {
                Process.Start(new ProcessStartInfo(pdfPath) { UseShellExecute = true });
                UnityEngine.Debug.LogError("未找到 SumatraPDF，已用默认程序打开 PDF");
                return;
            }

            // duplexlong prints on both sides and flips the page on the long edge; simplex prints
            // on one side.
            string settings = duplex ? "duplexlong" : "simplex";
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = sumatraPath,
                Arguments = $"-print-to-default -print-settings \"{settings}\" \"{pdfPath}\"",
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // Process.Start does not wait for the printer process, so the success message below
            // only means the process was launched.
            Process.Start(psi);
            UnityEngine.Debug.Log("已调用 SumatraPDF 静默打印（" + (duplex ? "双面" : "单面") + "）: " + pdfPath);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError("打印失败: " + ex);
        }
    }

    private static void GeneratePdf(string[] imagePaths, string pdfPath)
    {
        using (FileStream fs = new FileStream(pdfPath, FileMode.Create, FileAccess.Write))
        using (Document doc = new Document(PageSize.A4, 0, 0, 0, 0))
        {
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            doc.Open();

            foreach (var path in imagePaths)
            {
                var image = iTextSharp.text.Image.GetInstance(path);
                // This scales the image to fit A4 and keeps its aspect ratio. Because the margins
                // are zero, the image can fill the whole page.
                image.ScaleToFit(PageSize.A4.Width, PageSize.A4.Height);
                image.Alignment = Element.ALIGN_CENTER;

                doc.Add(image);
                doc.NewPage();
            }

            doc.Close();
        }
        UnityEngine.Debug.Log("PDF 已生成: " + pdfPath);
    }

    private static void WaitForFileReady(string filePath)
    {
        // Allows ten attempts. Only a failed open sleeps for 100 ms, so the wait lasts about 1 s
        // at most. If no attempt succeeds, the method returns without an error and printing goes
        // ahead.
        int retry = 10;
        while (retry-- > 0)
        {
            try
            {
                // FileShare.None makes the open throw IOException while another handle is still
                // open.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    if (fs.Length > 0) return;
                }
            }
            catch (IOException)
            {
                Thread.Sleep(100);
            }
        }
    }
}

/*
 * Writes the model as a PDF to path and returns true once generation completes.
 */
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace TallaTia;
public class ProcessPDF
{
    public static bool DoV2(string path, OutputModel data)
    {
        new OutputDocument(data).GeneratePdf(path);

        return true;
    }
}

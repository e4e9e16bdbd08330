// GaldeVik.Comm.Reader and GaldeVik.Tool are named only by using lines (Declare/Reader/ClBarcodeReader.cs); no type of theirs is used.
namespace GaldeVik.Comm.Reader
{
}

namespace GaldeVik.Tool
{
}

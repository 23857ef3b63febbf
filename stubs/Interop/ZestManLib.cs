// Stand-in for the host's ZestManLib interop assembly: the two interfaces through which the host
// finds a plug-in and hands it its data, in the shape that ExportZD.cs uses.
namespace ZestManLib
{
    /// <summary>
    /// A module of the host's own statements; the host reads Nazwa, Opis and Programy, then calls Wykonaj.
    /// </summary>
    public interface IZestawienieWlasne
    {
        string Nazwa { get; }

        string Opis { get; }

        int Programy { get; }

        void Wykonaj(IZestawienieComDane pZestawienieComDane);
    }

    /// <summary>
    /// What the host hands to Wykonaj: its ADODB connection and the warehouse id.
    /// </summary>
    public interface IZestawienieComDane
    {
        object Connection { get; }

        int MagazynId { get; }
    }
}

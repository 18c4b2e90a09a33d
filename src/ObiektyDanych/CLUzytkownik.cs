/*
 * Holds no members, yet it is passed to CLListaFilii.ZwrocSlownikIdFilia.
 */
namespace SelroTro.ObiektyDanych
{
    public class CLUzytkownik
    {
    }
}

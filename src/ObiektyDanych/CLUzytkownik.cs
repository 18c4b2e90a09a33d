using System;

namespace SelroTro.ObiektyDanych
{
    public class CLUzytkownik
    {
    }
}

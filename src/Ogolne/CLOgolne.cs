using System;

namespace SelroTro.Ogolne
{
    public static class CLOgolne
    {
        //Id filii, w której pracuje użytkownik (ustawia program główny)
        public static int AktualnieWybranaFilia { get; set; }
    }
}

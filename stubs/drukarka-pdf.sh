#!/usr/bin/env bash
# Zastępcza drukarka: ustawia kolejkę CUPS "PDF" (cups-pdf) jako drukarkę domyślną.
# Mono drukuje przez CUPS; bez drukarki PageSettings rzuca InvalidPrinterException.
# Wydrukowane strony trafiają jako pliki PDF do ~/PDF. Ponowne uruchomienie nic nie psuje.
set -e
pakiety=""
for p in cups printer-driver-cups-pdf; do
  dpkg -s "$p" >/dev/null 2>&1 || pakiety="$pakiety $p"
done
if [ -n "$pakiety" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $pakiety
fi
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
  # Bez pgrep: zabity cupsd zostaje jako zombie, gdy proces nr 1 go nie sprząta.
  cupsd
  for i in $(seq 1 50); do
    lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
    sleep 0.2
  done
fi
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF

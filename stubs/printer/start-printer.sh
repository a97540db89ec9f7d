#!/bin/sh
# Stand-in printer: CUPS with CUPS-PDF as the default printer, so that PrintDocument.Print() and the print
# preview work under Mono here. Printed pages land as PDF files in $HOME/PDF (Out in /etc/cups/cups-pdf.conf).
# Installs nothing (.ci/run installs cups and printer-driver-cups-pdf); starts cupsd when it is not running
# and adds the printer PDF as the default when it is missing. Safe to run again.
set -e

running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }

if ! running; then
    cupsd
    # wait until the scheduler answers
    i=0
    while ! running; do
        i=$((i + 1))
        if [ "$i" -gt 50 ]; then echo "cupsd did not start" >&2; exit 1; fi
        sleep 0.2
    done
fi

if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi

if [ "$(lpstat -d 2>/dev/null | sed -n 's/^system default destination: //p')" != "PDF" ]; then
    lpadmin -d PDF
fi

lpstat -d

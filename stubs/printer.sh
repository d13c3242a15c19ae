#!/bin/bash
# Stand-in for a real printer: a CUPS queue "PDF" (cups-pdf) as the default printer. Each printed
# page lands as a PDF file in $HOME/PDF. Needs Debian's cups and printer-driver-cups-pdf.
set -e
for i in $(seq 50); do
  lpstat -r 2> /dev/null | grep -q "is running" && break
  pgrep -x cupsd > /dev/null || cupsd
  sleep 0.2
done
lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd -E 2> /dev/null
lpoptions -d PDF > /dev/null

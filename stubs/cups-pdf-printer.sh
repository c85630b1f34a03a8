#!/bin/sh
# Receipt printer stand-in: starts CUPS and makes the cups-pdf virtual printer the default, so a
# printed receipt lands as a PDF in ~/PDF. Needs Debian's cups and printer-driver-cups-pdf.
set -e
# Each job gets its own file, named after its job number.
sed -i 's/^#\?Label .*/Label 1/' /etc/cups/cups-pdf.conf
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r | grep -q "is running"; do sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd
lpadmin -d PDF

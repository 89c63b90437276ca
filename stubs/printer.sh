# The printer stand-in: a private CUPS server with one PostScript queue that prints to /dev/null,
# so that the views' page setup, preview and printing have a printer. Source it before the tests,
# or before the program starts on a machine with no printer.
# Needs the Debian packages cups-daemon, cups-client and cups-ppdc.
LT8_CUPS=$(mktemp -d /tmp/lt8cups.XXXXXX)
mkdir -p "$LT8_CUPS/spool" "$LT8_CUPS/cache" "$LT8_CUPS/state" "$LT8_CUPS/tmp" "$LT8_CUPS/log" "$LT8_CUPS/ppd"
printf 'Listen %s/cups.sock\nLogLevel warn\n<Location />\n  Order allow,deny\n  Allow all\n</Location>\n' "$LT8_CUPS" > "$LT8_CUPS/cupsd.conf"
printf 'ServerRoot %s\nRequestRoot %s/spool\nCacheDir %s/cache\nStateDir %s/state\nTempDir %s/tmp\nErrorLog %s/log/error_log\nFileDevice Yes\nSandboxing Relaxed\n' \
	"$LT8_CUPS" "$LT8_CUPS" "$LT8_CUPS" "$LT8_CUPS" "$LT8_CUPS" "$LT8_CUPS" > "$LT8_CUPS/cups-files.conf"
ppdc -d "$LT8_CUPS/ppd" /usr/share/cups/drv/sample.drv 2>/dev/null
cupsd -c "$LT8_CUPS/cupsd.conf" -s "$LT8_CUPS/cups-files.conf"
export CUPS_SERVER="$LT8_CUPS/cups.sock"
for i in 1 2 3 4 5 6 7 8 9 10; do [ -S "$CUPS_SERVER" ] && break; sleep 1; done
lpadmin -p LT8 -E -v file:///dev/null -P "$LT8_CUPS/ppd/generic.ppd" && lpadmin -d LT8

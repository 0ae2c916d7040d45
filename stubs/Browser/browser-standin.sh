#!/bin/sh
# Stand-in for the web browser that Windows' htmlfile association would start: it appends each
# URL it is given to a file ($BROWSER_STANDIN_LOG, or browser-standin.log in the home folder).
echo "$*" >> "${BROWSER_STANDIN_LOG:-$HOME/browser-standin.log}"

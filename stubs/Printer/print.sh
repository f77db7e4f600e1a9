#!/bin/sh
# Stand-in for the printer: "prints" a document by copying it into a printed folder beside it and
# naming the copy on stdout.
dir="$(dirname "$1")/printed"
mkdir -p "$dir" && cp "$1" "$dir/" && echo "printed $dir/$(basename "$1")"

#!/bin/sh
# Starts the speaker stand-in and the app (through the host stand-in) in one private network
# namespace. Actions are read from standard input, one a line; "back" or end of input leaves.
# Speaker options (group names, --port) may be given as arguments.
set -e
cd "$(dirname "$0")"
dotnet build PlayControlLite.slnx -v q -nologo >&2
exec stubs/netns sh -c 'sleep infinity | dotnet stubs/Speaker/bin/Debug/net10.0/Speaker.dll "$@" > speaker.log 2>&1 & speaker=$!
  sleep 2
  DOTNET_EnableAlternateStackCheck=1 dotnet stubs/AndroidHost/bin/Debug/net10.0/AndroidHost.dll
  kill $speaker; pkill -P $$ sleep; wait' sh "$@"

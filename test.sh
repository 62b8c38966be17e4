#!/bin/sh
# Builds everything, then runs the tests inside a private network namespace.
set -e
cd "$(dirname "$0")"
dotnet build PlayControlLite.slnx
exec stubs/netns env DOTNET_EnableAlternateStackCheck=1 dotnet test PlayControlLite.slnx --no-build "$@"

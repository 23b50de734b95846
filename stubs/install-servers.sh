#!/bin/sh
# Builds the stand-in server (server.c) into DIR/folder/file.exe for each default entry of
# ConfigurationService.GetDefaultConfiguration whose process name equals its file name.
# Guild_Server and ExternalProcess stay absent, so their missing-file path shows.
set -e
dir=${1:?usage: install-servers.sh DIR}
for exe in DBServer/DBSvr LoginSvr/LoginSvr LogSvr/LogSvr MapServer/MapSvr GameServer/GameSvr \
           MakerServer/MakerSvr Manager/Manager WebSvr/WebSvr CertServer/CertServer ExtraServer/ExtraSvr; do
    mkdir -p "$dir/${exe%/*}"
    cc -o "$dir/$exe.exe" "$(dirname "$0")/server.c"
done

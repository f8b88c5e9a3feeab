#!/usr/bin/env bash
# Builds the service and the SQL Server stand-in, starts the stand-in on 001_DaoWcf/Northwind.sql at the
# port of App.config's "NorthWindDb" connection string, then serves PopDataService until stopped (Ctrl+C).
set -e
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -c Release -v q --nologo
dotnet build 001_DaoWcf -c Release -v q --nologo
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 001_DaoWcf/Northwind.sql &
stand_in=$!
trap 'kill $stand_in' EXIT
mono 001_DaoWcf/bin/Release/net48/DaoWcf.exe

# Builds WeighBill and its tests with the .NET SDK and runs them under Mono.
XUNIT = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
APP = src/bin/Debug/net48/WeighBill.exe

.PHONY: build test run

build:
	dotnet build src/WeighBill.csproj

test:
	dotnet build tests/WeighBill.Tests.csproj
	xvfb-run -a mono $(XUNIT) tests/bin/Debug/net48/WeighBill.Tests.dll

run: build
	mono $(APP)

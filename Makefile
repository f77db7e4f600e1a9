# Builds WeighBill and its tests with the .NET SDK and runs them under Mono.
XUNIT = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
APP = src/bin/Debug/net48/WeighBill.exe
WEIGHT ?= 0

.PHONY: build test run scale

build:
	dotnet build src/WeighBill.csproj

test:
	dotnet build tests/WeighBill.Tests.csproj
	MONO_IOMAP=all xvfb-run -a mono $(XUNIT) tests/bin/Debug/net48/WeighBill.Tests.dll

run: build
	MONO_IOMAP=all mono $(APP)

scale:
	dotnet build stubs/Scale/Scale.csproj
	mono stubs/Scale/bin/Debug/net48/Scale.exe $(WEIGHT)

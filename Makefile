# Builds WeighBill and its tests with the .NET SDK and runs them under Mono, with the printer
# stand-in preloaded (stubs/Printer).
XUNIT = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
APP = src/bin/Debug/net48/WeighBill.exe
PRINTER = stubs/Printer/libprintverb.so
MONO = env LD_PRELOAD=$(abspath $(PRINTER)) MONO_IOMAP=all mono
WEIGHT ?= 0

.PHONY: build test run scale

build: $(PRINTER)
	dotnet build src/WeighBill.csproj

$(PRINTER): stubs/Printer/printverb.c
	gcc -shared -fPIC -O2 -DPRINTER='"$(abspath stubs/Printer/print.sh)"' -o $@ $< -ldl

test: $(PRINTER)
	dotnet build tests/WeighBill.Tests.csproj
	xvfb-run -a $(MONO) $(XUNIT) tests/bin/Debug/net48/WeighBill.Tests.dll

run: build
	$(MONO) $(APP)

scale:
	dotnet build stubs/Scale/Scale.csproj
	mono stubs/Scale/bin/Debug/net48/Scale.exe $(WEIGHT)

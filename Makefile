# Builds the program, its tests and the stand-ins under stubs/, runs the tests, starts the program.
BIN = src/bin/Debug/net48
TESTBIN = tests/bin/Debug/net48
# The device's state as the stand-ins read it; e.g. `make run PACNET_BATTERY=1,0,1`.
export PACNET_CPUTYPE ?= 2
export PACNET_BATTERY ?= 1,1,1
export PACNET_MODULES ?= 0x90,0x8e,0xd3,0x90,0x72,0x70,0xd5
export PACSDK_CPU_TEMPERATURE ?= 45
# Paths with backslashes, as the form writes them for the device.
export MONO_IOMAP = all

build:
	dotnet build tests
	for dir in $(BIN) $(TESTBIN); do \
	  for lib in coredll ntlmssp PACSDK; do gcc -shared -fPIC -o $$dir/lib$$lib.so stubs/$$lib.c || exit 1; done; \
	  mcs -out:$$dir/Configuration.exe stubs/Tool.cs && cp $$dir/Configuration.exe $$dir/Share_file_system_setting.exe || exit 1; \
	done

# Each run and test run starts from a fresh copy of the device's registry.
test: build
	export MONO_REGISTRY_PATH=$$(mktemp -d) && cp -r stubs/registry/. $$MONO_REGISTRY_PATH && \
	xvfb-run -a dotnet test tests --no-build

run: build
	export MONO_REGISTRY_PATH=$$(mktemp -d) && cp -r stubs/registry/. $$MONO_REGISTRY_PATH && \
	mono $(BIN)/XPAC_Utility.exe

.PHONY: build test run

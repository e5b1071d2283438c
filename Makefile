# Builds the stand-ins from stubs/, the program and its tests into bin/.
XBUILD = xbuild /nologo /verbosity:quiet /p:Configuration=Release
XVFB = xvfb-run -a -s "-screen 0 1280x800x24"

all: bin/libRecoveryCore.so bin/libuser32.so bin/System.Management.dll stubs/server/setup.exe
	$(XBUILD) src/DiskRecovery.csproj
	$(XBUILD) tests/DiskRecovery.Tests.csproj

bin/libRecoveryCore.so: stubs/engine/RecoveryCore.c
	mkdir -p bin
	gcc -shared -fPIC -O2 -pthread -o $@ $<

bin/libuser32.so: stubs/user32/user32.c
	mkdir -p bin
	gcc -shared -fPIC -o $@ $<

bin/System.Management.dll: stubs/System.Management/System.Management.cs
	mkdir -p bin
	mcs -target:library -nologo -out:$@ $<

stubs/server/setup.exe: stubs/server/setup.cs
	mcs -nologo -out:$@ $<

test: all
	$(XVFB) mono bin/DiskRecovery.Tests.exe

# Starts the update/licence stand-in, then the program (under Xvfb when there is no display).
run: all
	python3 stubs/server/server.py & trap 'kill $$!' EXIT; \
	export PATH="$(CURDIR)/stubs:$$PATH"; \
	if [ -n "$$DISPLAY" ]; then mono bin/DiskRecovery.exe $(ARGS); else $(XVFB) mono bin/DiskRecovery.exe $(ARGS); fi

clean:
	rm -rf bin obj

.PHONY: all test run clean

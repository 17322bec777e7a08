src/bin/PicrossNetUpdate.dll: src/PicrossNetUpdate.asmx.cs
	mkdir -p src/bin
	mcs -t:library -r:System.Web -r:System.Web.Services -out:$@ $<

test: src/bin/PicrossNetUpdate.dll
	bash tests/getpack.sh

start: src/bin/PicrossNetUpdate.dll
	MONO_IOMAP=all fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & nginx -p . -c nginx.conf

.PHONY: test start

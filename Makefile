SOURCES = $(shell find src stubs -name '*.cs')
REFS = -r:System.Windows.Forms.dll -r:System.Drawing.dll -r:System.Data.dll -r:System.Xml.dll -r:Mono.Data.Sqlite.dll
RESOURCES = -resource:src/MainMenu.xml,ML_Soft.MainMenu.xml -resource:src/Outlookbar.xml,ML_Soft.Outlookbar.xml \
  -resource:build/ML_Soft.MenuIcons.resources -resource:src/Datenbank.sql,Datenbank.sql

build/GalleLin.exe: $(SOURCES) src/*.xml src/*.sql build/ML_Soft.MenuIcons.resources
	mcs -target:winexe -codepage:utf8 -out:$@ $(REFS) $(RESOURCES) $(SOURCES)

build/ML_Soft.MenuIcons.resources: src/MenuIcons.resx src/icons/*.png
	mkdir -p build
	resgen src/MenuIcons.resx $@

build/Tests.dll: build/GalleLin.exe $(wildcard tests/*.cs)
	mcs -target:library -codepage:utf8 -out:$@ $(REFS) -r:build/GalleLin.exe $(shell pkg-config --libs nunit) tests/*.cs

# The tests keep their settings in a home of their own; cups-pdf prints to the user's ~/PDF.
test: build/Tests.dll
	cd build && PDF=$$HOME/PDF HOME=$$(mktemp -d) xvfb-run -a nunit-console -nologo -domain=None Tests.dll

run: build/GalleLin.exe
	cd build && mono GalleLin.exe admin

clean:
	rm -rf build

.PHONY: test run clean

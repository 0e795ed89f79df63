# Sourced by stubs/start and tests/run (bash): builds the modem-line ioctl stand-in (ptyioctl.c) into the
# runtime folder stubs/run/ (git ignores it) and sets the environment every Mono run here needs.
stubs_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
stubs_run="$stubs_dir/run"
mkdir -p "$stubs_run"
if [ ! -f "$stubs_run/libptyioctl.so" ] || [ "$stubs_dir/ptyioctl.c" -nt "$stubs_run/libptyioctl.so" ]; then
    gcc -shared -fPIC -O2 -o "$stubs_run/libptyioctl.so.$$" "$stubs_dir/ptyioctl.c" -ldl
    mv -f "$stubs_run/libptyioctl.so.$$" "$stubs_run/libptyioctl.so"
fi
# Windows DLLs that FuncTestTools P/Invokes (stubs/native/*.c): user32.dll, wininet.dll, ImageProcess.dll;
# Mono finds "<name>.dll" as lib<name>.so on LD_LIBRARY_PATH
for lib in user32 wininet ImageProcess; do
    if [ ! -f "$stubs_run/lib$lib.so" ] || [ "$stubs_dir/native/$lib.c" -nt "$stubs_run/lib$lib.so" ]; then
        gcc -shared -fPIC -O2 -o "$stubs_run/lib$lib.so.$$" "$stubs_dir/native/$lib.c" -ldl -lpthread
        mv -f "$stubs_run/lib$lib.so.$$" "$stubs_run/lib$lib.so"
    fi
done
export LD_LIBRARY_PATH="$stubs_run${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export LD_PRELOAD="$stubs_run/libptyioctl.so${LD_PRELOAD:+:$LD_PRELOAD}"
export MONO_IOMAP=all
# the Windows font 宋体 (SimSun) that the forms name: stubs/fonts.conf
export FONTCONFIG_FILE="$stubs_dir/fonts.conf"
export PATH="$stubs_dir/win:$PATH"   # notepad.exe, explorer.exe (stubs/win/)

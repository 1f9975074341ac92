/*
 * Stand-in for winmm's PlaySound, the Windows sound API that src/SoundPlayer.cs calls, and the
 * sound device behind it; neither exists here. Built as libwinmm.so, which Mono loads for
 * [DllImport("winmm")]. It plays nothing: it reports each call as one line, "play <name>" or,
 * for a null name, "stop", appended to the file named by WINMM_LOG, or on stderr when that is
 * unset.
 */
#include <stdio.h>
#include <stdlib.h>

int PlaySound(const char *name, const void *module, unsigned int flags)
{
	const char *log = getenv("WINMM_LOG");
	FILE *out = log ? fopen(log, "a") : stderr;
	(void)module;
	(void)flags;
	if (!out)
		return 0;
	if (name)
		fprintf(out, "play %s\n", name);
	else
		fprintf(out, "stop\n");
	if (out != stderr)
		fclose(out);
	return 1;
}

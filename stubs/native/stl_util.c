/* Stands in for the host's stl_util.dll: the stand-in host runs as a program, never as a DLL. */
int _IsRunningAsDLL(void) { return 0; }

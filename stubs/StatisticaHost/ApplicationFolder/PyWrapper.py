# Stands in for the host's PyWrapper.py, which the host keeps in its folder (Application.Path), where the
# Python engine reads it (copied beside the host stand-in by examples/ScriptHost/ScriptEngines.targets).
# PyWrapper.py: the Python engine puts it between the host's variables above and the node's code below.
# Those variables name the host's objects by COM moniker (StatisticaObjMoniker, InputContainerObjMonikers,
# OutputContainerObjMoniker, DownstreamDocumentObjMoniker, ParameterDictionaryObjMoniker) and the node's
# parameters by name (ParamDictionaryKeys). What the node's code prints becomes its Output report, what it
# writes to stderr its Errors report.
import sys

# Jupyter kernels for JupyterEngine.
#
# JupyterEngine imports this module into IronPython and reads two names from it:
#   jc          stands where the jupyter_client package would: jc.manager.start_new_kernel(
#               kernel_name=...) gives (kernel manager, kernel client); the client has
#               execute(code) and iopub_channel.get_msg(block=True)
#   allkernels  one [kernel name, display name] pair per installed kernel spec
#
# jupyter_client needs CPython (pyzmq), so this same file also runs as a script under CPython
# ("python3 jupyter.py"): there it holds the real kernel managers and clients and answers each
# JSON request line on stdin with one JSON line on stdout. That interpreter is the one the
# JUPYTER_PYTHON environment variable names, else python3 on the PATH; it needs jupyter_client.

__all__ = ['jc', 'allkernels']


def _serve():
    import json
    import os
    import sys

    # Replies go to the original stdout; whatever else writes there (the kernels started from here
    # inherit it) goes to stderr instead.
    replies = os.fdopen(os.dup(1), 'w', encoding='utf-8')
    os.dup2(2, 1)
    kernels = {}

    def handle(request):
        # imported here, so that an interpreter without jupyter_client answers with that error
        from jupyter_client.kernelspec import KernelSpecManager
        from jupyter_client.manager import start_new_kernel
        op = request[0]
        if op == 'kernels':
            specs = KernelSpecManager().get_all_specs()
            return [[name, specs[name]['spec']['display_name']] for name in sorted(specs)]
        if op == 'start':
            kernel_id = str(len(kernels) + 1)
            kernels[kernel_id] = start_new_kernel(kernel_name=request[1])
            return kernel_id
        client = kernels[request[1]][1]
        if op == 'execute':
            return client.execute(request[2])
        if op == 'get_msg':
            # this jupyter_client's get_iopub_msg has no block flag: it blocks unless given a timeout
            return client.get_iopub_msg(timeout=request[3] if request[2] else 0)
        raise ValueError('unknown request %r' % op)

    try:
        while True:
            line = sys.stdin.readline()
            if not line:
                break
            try:
                reply = {'result': handle(json.loads(line))}
            except Exception as e:
                reply = {'error': '%s: %s' % (type(e).__name__, e)}
            # message headers carry datetimes: they travel as text
            replies.write(json.dumps(reply, default=str) + '\n')
            replies.flush()
    finally:
        # the host has gone (stdin closed): its kernels go with it
        for manager, client in kernels.values():
            client.stop_channels()
            manager.shutdown_kernel(now=True)


class _Bridge(object):
    """The CPython process running _serve, seen from IronPython."""

    def __init__(self):
        self.python = Environment.GetEnvironmentVariable('JUPYTER_PYTHON') or 'python3'
        info = ProcessStartInfo(self.python, '"%s"' % __file__)
        info.UseShellExecute = False
        info.RedirectStandardInput = True
        info.RedirectStandardOutput = True
        info.StandardOutputEncoding = Encoding.UTF8
        info.EnvironmentVariables['PYTHONIOENCODING'] = 'utf-8'
        # keeps the kernels' debugger from warning on stderr about frozen modules at each start
        info.EnvironmentVariables['PYDEVD_DISABLE_FILE_VALIDATION'] = '1'
        self.process = Process.Start(info)
        self.json = JavaScriptSerializer()
        self.json.MaxJsonLength = 0x7fffffff

    def call(self, *request):
        data = Encoding.UTF8.GetBytes(self.json.Serialize(list(request)) + '\n')
        self.process.StandardInput.BaseStream.Write(data, 0, data.Length)
        self.process.StandardInput.BaseStream.Flush()
        line = self.process.StandardOutput.ReadLine()
        if line is None:
            raise RuntimeError('%s ended without answering; it needs the jupyter_client package' % self.python)
        reply = _py(self.json.DeserializeObject(line))
        if 'error' in reply:
            raise RuntimeError(reply['error'])
        return reply['result']


def _py(value):
    # JSON objects and arrays come from the serializer as .NET dictionaries and arrays
    if isinstance(value, Dictionary[str, object]):
        return dict((key, _py(value[key])) for key in value.Keys)
    if isinstance(value, Array[object]):
        return [_py(item) for item in value]
    return value


class _IOPubChannel(object):
    def __init__(self, bridge, kernel_id):
        self.bridge = bridge
        self.kernel_id = kernel_id

    def get_msg(self, block=True, timeout=None):
        return self.bridge.call('get_msg', self.kernel_id, block, timeout)


class _KernelClient(object):
    def __init__(self, bridge, kernel_id):
        self.bridge = bridge
        self.kernel_id = kernel_id
        self.iopub_channel = _IOPubChannel(bridge, kernel_id)

    def execute(self, code):
        return self.bridge.call('execute', self.kernel_id, code)


class _KernelManager(object):
    def __init__(self, kernel_name, kernel_id):
        self.kernel_name = kernel_name
        self.kernel_id = kernel_id


class _Manager(object):
    def __init__(self, bridge):
        self.bridge = bridge

    def start_new_kernel(self, kernel_name='python3'):
        kernel_id = self.bridge.call('start', kernel_name)
        return _KernelManager(kernel_name, kernel_id), _KernelClient(self.bridge, kernel_id)


class _JupyterClient(object):
    def __init__(self, bridge):
        self.manager = _Manager(bridge)


if __name__ == '__main__':
    _serve()
else:
    import clr
    clr.AddReference('System.Web.Extensions')
    from System import Array, Environment
    from System.Collections.Generic import Dictionary
    from System.Diagnostics import Process, ProcessStartInfo
    from System.Text import Encoding
    from System.Web.Script.Serialization import JavaScriptSerializer

    _bridge = _Bridge()
    jc = _JupyterClient(_bridge)
    allkernels = _bridge.call('kernels')

/* Calls from a native stand-in into the Mono runtime that it is loaded into, through the runtime's
 * embedding functions (looked up by name: the stand-ins link to no runtime). The functions are static,
 * so that "this library" (ClassBeside) is the stand-in that includes this file. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* The class ns.name of the loaded assembly `assembly` (NULL: mscorlib); NULL when it is missing. */
static inline void *LoadedClass(const char *assembly, const char *ns, const char *name)
{
    void *(*get_corlib)(void) = dlsym(RTLD_DEFAULT, "mono_get_corlib");
    void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    if (!get_corlib || !image_loaded || !class_from_name) return NULL;
    void *image = assembly ? image_loaded(assembly) : get_corlib();
    return image ? class_from_name(image, ns, name) : NULL;
}

/* The class ns.name of the assembly `file` in this library's folder, which it opens; NULL when it is missing. */
static inline void *ClassBeside(const char *file, const char *ns, const char *name)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    void *(*assembly_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    Dl_info self;
    char path[4096];
    if (!domain_get || !assembly_open || !assembly_image || !class_from_name
        || !dladdr((void *)ClassBeside, &self) || !self.dli_fname)
        return NULL;
    const char *slash = strrchr(self.dli_fname, '/');
    int dir = slash ? (int)(slash - self.dli_fname + 1) : 0;
    snprintf(path, sizeof path, "%.*s%s", dir, self.dli_fname, file);
    void *assembly = assembly_open(domain_get(), path);
    return assembly ? class_from_name(assembly_image(assembly), ns, name) : NULL;
}

/* Calls the method `name` (n arguments) of klass with args: static (obj NULL) or on obj; the boxed
 * result, NULL when the class or method is missing or the call throws. */
static inline void *Call(void *klass, const char *name, int n, void *obj, void **args)
{
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *method = klass && method_from_name && runtime_invoke ? method_from_name(klass, name, n) : NULL;
    void *exc = NULL, *result = method ? runtime_invoke(method, obj, args, &exc) : NULL;
    return exc ? NULL : result;
}

/* A call that answers a bool (boxed) */
static inline int Succeeded(void *result)
{
    void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    return result && unbox && *(uint8_t *)unbox(result);
}

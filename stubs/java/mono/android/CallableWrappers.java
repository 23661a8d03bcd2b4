// Stand-in for the Java callable wrappers that the host's build writes for managed subclasses of
// bound classes (not the real host): the runtime asks for one when the first object of such a type
// is created, and this writes its Java source, compiles it with the JDK's compiler in this process
// and loads it with a class loader of its own.
package mono.android;

import java.io.ByteArrayOutputStream;
import java.io.OutputStream;
import java.io.StringWriter;
import java.net.URI;
import java.util.ArrayList;
import java.util.HashMap;
import java.util.List;
import java.util.Map;
import javax.tools.FileObject;
import javax.tools.ForwardingJavaFileManager;
import javax.tools.JavaCompiler;
import javax.tools.JavaFileManager;
import javax.tools.JavaFileObject;
import javax.tools.SimpleJavaFileObject;
import javax.tools.ToolProvider;

public final class CallableWrappers {

    /**
     * A subclass of the bound class {@code base} named {@code name}: a constructor of the JNI
     * signature {@code constructor} that calls super, and for each void method, given as name and
     * JNI signature ("Code(JI)V"), an override that hands the call to the managed runtime.
     */
    public static Class<?> define(String name, String base, String constructor, String[] methods) throws Exception {
        int dot = name.lastIndexOf('.');
        String simpleName = name.substring(dot + 1);
        StringBuilder source = new StringBuilder();
        if (dot >= 0)
            source.append("package ").append(name, 0, dot).append(";\n");
        source.append("public class ").append(simpleName).append(" extends ").append(javaName(base)).append(" {\n");
        source.append("public ").append(simpleName).append(parameters(constructor))
                .append(" { super(").append(arguments(constructor)).append("); }\n");
        for (String method : methods) {
            int paren = method.indexOf('(');
            String methodName = method.substring(0, paren), signature = method.substring(paren);
            source.append("@Override public void ").append(methodName).append(parameters(signature))
                    .append(" { mono.android.PeerProxy.invoke(this, \"").append(methodName).append("\", \"")
                    .append(signature).append("\", new Object[] {").append(arguments(signature)).append("}); }\n");
        }
        source.append("}\n");
        return load(name, compile(name, source.toString()));
    }

    /** The Java types of a JNI signature's parameters: I, J, Z and class types. */
    static List<String> types(String signature) {
        List<String> types = new ArrayList<>();
        for (int i = 1; signature.charAt(i) != ')'; i++) {
            switch (signature.charAt(i)) {
                case 'I': types.add("int"); break;
                case 'J': types.add("long"); break;
                case 'Z': types.add("boolean"); break;
                default:
                    int end = signature.indexOf(';', i);
                    types.add(javaName(signature.substring(i + 1, end)));
                    i = end;
            }
        }
        return types;
    }

    static String javaName(String jniName) {
        return jniName.replace('/', '.').replace('$', '.');
    }

    static String parameters(String signature) {
        List<String> types = types(signature);
        StringBuilder parameters = new StringBuilder("(");
        for (int i = 0; i < types.size(); i++)
            parameters.append(i == 0 ? "" : ", ").append(types.get(i)).append(" p").append(i);
        return parameters.append(')').toString();
    }

    static String arguments(String signature) {
        StringBuilder arguments = new StringBuilder();
        int count = types(signature).size();
        for (int i = 0; i < count; i++)
            arguments.append(i == 0 ? "" : ", ").append('p').append(i);
        return arguments.toString();
    }

    /** The class files that the source compiles to, by binary name. */
    static Map<String, byte[]> compile(String name, String source) {
        JavaCompiler compiler = ToolProvider.getSystemJavaCompiler();
        Map<String, ByteArrayOutputStream> output = new HashMap<>();
        JavaFileManager files = new ForwardingJavaFileManager<JavaFileManager>(compiler.getStandardFileManager(null, null, null)) {
            @Override
            public JavaFileObject getJavaFileForOutput(Location location, String className, JavaFileObject.Kind kind, FileObject sibling) {
                return new SimpleJavaFileObject(URI.create("memory:///" + className.replace('.', '/') + kind.extension), kind) {
                    @Override
                    public OutputStream openOutputStream() {
                        return output.computeIfAbsent(className, key -> new ByteArrayOutputStream());
                    }
                };
            }
        };
        JavaFileObject unit = new SimpleJavaFileObject(URI.create("memory:///" + name.replace('.', '/') + ".java"), JavaFileObject.Kind.SOURCE) {
            @Override
            public CharSequence getCharContent(boolean ignoreEncodingErrors) {
                return source;
            }
        };
        StringWriter errors = new StringWriter();
        List<String> options = List.of("-classpath", System.getProperty("java.class.path"));
        if (!compiler.getTask(errors, files, null, options, null, List.of(unit)).call())
            throw new IllegalStateException("Cannot compile the wrapper " + name + ":\n" + errors + source);
        Map<String, byte[]> classes = new HashMap<>();
        output.forEach((className, bytes) -> classes.put(className, bytes.toByteArray()));
        return classes;
    }

    static Class<?> load(String name, Map<String, byte[]> classes) throws ClassNotFoundException {
        return new ClassLoader(CallableWrappers.class.getClassLoader()) {
            @Override
            protected Class<?> findClass(String className) throws ClassNotFoundException {
                byte[] bytes = classes.get(className);
                if (bytes == null)
                    throw new ClassNotFoundException(className);
                return defineClass(className, bytes, 0, bytes.length);
            }
        }.loadClass(name);
    }
}

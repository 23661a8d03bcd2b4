// Stand-in for the Java side of the .NET for Android runtime (not the real runtime): the Java peer
// of a managed implementation of Java interfaces is a Proxy whose calls go to the managed runtime.
// The callable wrappers that CallableWrappers writes, in class loaders of their own, call it too.
package mono.android;

import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class PeerProxy implements InvocationHandler {

    /** Registered by the managed runtime: runs the managed method with that name and JNI signature. */
    public static native Object invoke(Object self, String name, String signature, Object[] args);

    public static Object create(String[] interfaces) throws ClassNotFoundException {
        Class<?>[] types = new Class<?>[interfaces.length];
        for (int i = 0; i < interfaces.length; i++)
            types[i] = Class.forName(interfaces[i].replace('/', '.'));
        return Proxy.newProxyInstance(PeerProxy.class.getClassLoader(), types, new PeerProxy());
    }

    @Override
    public Object invoke(Object proxy, Method method, Object[] args) {
        if (method.getDeclaringClass() == Object.class) {
            switch (method.getName()) {
                case "equals": return proxy == args[0];
                case "hashCode": return System.identityHashCode(proxy);
                default: return "PeerProxy@" + Integer.toHexString(System.identityHashCode(proxy));
            }
        }
        return invoke(proxy, method.getName(), signature(method), args);
    }

    static String signature(Method method) {
        StringBuilder signature = new StringBuilder("(");
        for (Class<?> type : method.getParameterTypes())
            signature.append(descriptor(type));
        return signature.append(')').append(descriptor(method.getReturnType())).toString();
    }

    static String descriptor(Class<?> type) {
        if (type.isArray()) return type.getName().replace('.', '/');
        if (!type.isPrimitive()) return "L" + type.getName().replace('.', '/') + ";";
        if (type == boolean.class) return "Z";
        if (type == long.class) return "J";
        if (type == void.class) return "V";
        return type.getName().substring(0, 1).toUpperCase();
    }
}

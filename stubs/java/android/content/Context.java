// Stand-in for Android's android.content.Context (not Android): the app's context on a desktop JVM.
package android.content;

public class Context {
}

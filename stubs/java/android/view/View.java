// Stand-in for Android's android.view.View (not Android): a view that nothing draws.
package android.view;

import android.content.Context;

public class View {
    public View(Context context) {
    }

    public boolean performClick() {
        return false;
    }
}

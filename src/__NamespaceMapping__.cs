/*
 * Declares eight void-returning delegate types that all begin with two IntPtr parameters, named
 * jnienv and klass, and differ only in the int, long, IntPtr or bool arguments that follow.
 */
using System;

delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
delegate void _JniMarshal_PPJI_V (IntPtr jnienv, IntPtr klass, long p0, int p1);
delegate void _JniMarshal_PPJIL_V (IntPtr jnienv, IntPtr klass, long p0, int p1, IntPtr p2);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);

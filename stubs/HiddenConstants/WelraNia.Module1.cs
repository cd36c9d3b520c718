// Stand-in for the hidden-constant getters of the app (004_WelraNia). The obfuscator moved the
// constants into a table that ships only in the published build and is not in the first commit;
// it is not recovered here. Each getter called by a built file is declared and returns default(T).
internal static class Module1
{
    internal static T ra<T>(int id) => default(T);
    internal static T rd<T>(int id) => default(T);
    internal static T re<T>(int id) => default(T);
    internal static T rf<T>(int id) => default(T);
    internal static T rk<T>(int id) => default(T);
    internal static T rl<T>(int id) => default(T);
    internal static T rn<T>(int id) => default(T);
    internal static T rp<T>(int id) => default(T);
    internal static T rr<T>(int id) => default(T);
    internal static T rt<T>(int id) => default(T);
    internal static T rv<T>(int id) => default(T);
    internal static T rx<T>(int id) => default(T);
    internal static T rz<T>(int id) => default(T);
    internal static T sb<T>(int id) => default(T);
    internal static T sd<T>(int id) => default(T);
}

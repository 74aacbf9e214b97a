// Stand-in for the registration check: the registration code scheme is not part of this source,
// so no scheme and no key are written here and every code is refused; the program runs as the
// unregistered version.
namespace JaldeTro {

    public static class FormReg {
        public static bool K3 = false;
        public static string RegName = "";

        public static bool ValidateRegCode(string regcode) {
            return false;
        }
    }
}

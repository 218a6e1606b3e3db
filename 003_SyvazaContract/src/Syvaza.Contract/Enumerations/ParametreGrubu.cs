/*
 * Seven parameter groups numbered 1 to 7. PAH and PCB use display strings identical to their field
 * names. AgirMetal at 1 and Metaller at 5 are separate instances, so a value in one group is never
 * treated as belonging to the other by this type. Any new group should take value 8 so existing
 * numbers keep their meaning.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class ParametreGrubu : Enumeration
    {
        private ParametreGrubu(int value, string displayName) : base(value, displayName) { }

        public static readonly ParametreGrubu AgirMetal = new ParametreGrubu(1, "Ağır Metal");
        public static readonly ParametreGrubu PAH = new ParametreGrubu(2, "PAH");
        public static readonly ParametreGrubu PCB = new ParametreGrubu(3, "PCB");
        public static readonly ParametreGrubu Organikler = new ParametreGrubu(4, "Organikler");
        public static readonly ParametreGrubu Metaller = new ParametreGrubu(5, "Metaller");
        public static readonly ParametreGrubu Anyonlar = new ParametreGrubu(6, "Anyonlar");
        public static readonly ParametreGrubu Katyonlar = new ParametreGrubu(7, "Katyonlar");
    }
}

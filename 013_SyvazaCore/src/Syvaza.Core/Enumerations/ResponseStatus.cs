/*
 * Fixed set of statuses built on Enumeration; each static property builds a fresh instance on
 * every read, so equality is by Value.
 */
namespace Syvaza.Core.Enumerations
{
    public class ResponseStatus : Enumeration
    {
        private ResponseStatus(int value, string displayName) : base(value, displayName)
        {
        }

        public string InnerDescription { get; set; }

        /// <summary>
        /// Only Success, with Value 1, counts as success.
        /// </summary>
        public bool IsSuccess => Value == 1;

        public static ResponseStatus Success => new ResponseStatus(1, "İşlem başarılı");
        public static ResponseStatus InvalidRequest => new ResponseStatus(2, "Geçersiz istek");
        public static ResponseStatus NotFound => new ResponseStatus(3, "Kayıt bulunamadı");
        public static ResponseStatus InvalidDatabase => new ResponseStatus(4, "Veritabanı hatası");
        public static ResponseStatus InvalidRelatedEntity => new ResponseStatus(5, "İlişkili kayıt hatası");
        public static ResponseStatus Invalid => new ResponseStatus(6, "Geçersiz");
        public static ResponseStatus Unknown => new ResponseStatus(7, "Bilinmeyen hata");

        /// <summary>
        /// Needed because Success returns a new object each time; == is not overloaded and still
        /// compares references, so use Equals or IsSuccess. InnerDescription is ignored here.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ResponseStatus other && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value;
        }
    }
}

/*
 * A weekly time band. For Sunday through Saturday and for holidays it holds a start hour and
 * minute and an end hour and minute, giving 32 byte fields in that order.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct Faixa
    {
        /// <summary>
        /// A byte takes 0 to 255 and nothing here checks the values, so hours past 23 or minutes
        /// past 59 are stored as given.
        /// </summary>
        public byte HoraIniDomingo;
        public byte MinutoIniDomingo;
        public byte HoraFimDomingo;
        public byte MinutoFimDomingo;

        public byte HoraIniSegunda;
        public byte MinutoIniSegunda;
        public byte HoraFimSegunda;
        public byte MinutoFimSegunda;

        public byte HoraIniTerca;
        public byte MinutoIniTerca;
        public byte HoraFimTerca;
        public byte MinutoFimTerca;

        public byte HoraIniQuarta;
        public byte MinutoIniQuarta;
        public byte HoraFimQuarta;
        public byte MinutoFimQuarta;

        public byte HoraIniQuinta;
        public byte MinutoIniQuinta;
        public byte HoraFimQuinta;
        public byte MinutoFimQuinta;

        public byte HoraIniSexta;
        public byte MinutoIniSexta;
        public byte HoraFimSexta;
        public byte MinutoFimSexta;

        public byte HoraIniSabado;
        public byte MinutoIniSabado;
        public byte HoraFimSabado;
        public byte MinutoFimSabado;

        /// <summary>
        /// The eighth set covers holidays and is kept apart from the seven weekday sets.
        /// </summary>
        public byte HoraIniFeriado;
        public byte MinutoIniFeriado;
        public byte HoraFimFeriado;
        public byte MinutoFimFeriado;
    };
}

/*
 * Plain data holder for one subject with its level, language and flags; predmet and uroven start
 * empty and telvotor_mutacia starts at "1".
 */
namespace agenda2
{
    public class PredmetUroven
    {
        public string predmet = "";
        public string uroven = "";
        public string telvotor_mutacia = "1";
        public Jazyk vyucovaci_jazyk;
        public bool pficUcast = true;
        
        public bool nahrada;
        public bool dobrovolny;
    }
}

// Menne priestory table adapterov typovych DataSetov, ktore subory importuju (using).
// Kod z nich zatial nepouziva ziadny adapter: plnenie a ukladanie ide cez adaptery komponentu database.
#pragma warning disable 1591

namespace MainDataSetTableAdapters {
}

namespace MainDataSetTableAdapters.QueriesTableAdapters {
}

namespace SkolskeVzdelavanieTableAdapters {
}

namespace AgendaDataSetTableAdapters {
}

namespace agenda2.MainDataSetTableAdapters {
}

namespace agenda2.ZamestnanecDataSetTableAdapters {
}

namespace agenda2.SkladUcebnicTableAdapters {
}

namespace agenda2.NemocnicaDataSetTableAdapters {
}

namespace agenda2.ExpertDataSetTableAdapters {
}

namespace agenda2.data.agenda2DataSet_1TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ASEARCH_TableAdapter : global::System.ComponentModel.Component {
    }
}

#pragma warning restore 1591

namespace risdzp
{

	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd", IncludeInSchema=false)]
	public enum ItemChoiceType {
        
		/// <remarks/>
		UvSkolskyUcebnyPlanOdborny,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanPredprimarneVzdelavanieNultyRocnik,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanVseobecnovzdelavaci,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BEvidenciaDzpNaSasz_in.xsd", IncludeInSchema=false)]
	public enum Item1ChoiceType {
        
		/// <remarks/>
		UvSkolskyUcebnyPlanOdbornySp,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanVseobecnovzdelavaciSp,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd", IncludeInSchema=false)]
	public enum ItemChoiceType1 {
        
		/// <remarks/>
		UvSkolskyUcebnyPlanOdborny,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanVseobecnovzdelavaci,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mssr.sk/RISRS/ZR/REGDZP/B2BAktualizaciaRegistraDzp_in.xsd", IncludeInSchema=false)]
	public enum ItemChoiceType2 {
        
		/// <remarks/>
		UvSkolskyUcebnyPlanOdborny,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanPredprimarny,
        
		/// <remarks/>
		UvSkolskyUcebnyPlanVseobecnovzdelavaci,
	}
}

namespace Guncelleme.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IErisimKod")]
    public interface IErisimKod {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetErisimKod", ReplyAction="http://tempuri.org/IErisimKod/GetErisimKodResponse")]
        Guncelleme.ServiceReference1.clsErisimKod GetErisimKod(string ErisimKod, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetWebDBErisim", ReplyAction="http://tempuri.org/IErisimKod/GetWebDBErisimResponse")]
        Guncelleme.ServiceReference1.clsErisimKod GetWebDBErisim(int ErisimId, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetErisimKodGuvenlik", ReplyAction="http://tempuri.org/IErisimKod/GetErisimKodGuvenlikResponse")]
        Guncelleme.ServiceReference1.clsErisimKod GetErisimKodGuvenlik(int ErisimId, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/SetErisimKodGuvenlikGuncelle", ReplyAction="http://tempuri.org/IErisimKod/SetErisimKodGuvenlikGuncelleResponse")]
        bool SetErisimKodGuvenlikGuncelle(Guncelleme.ServiceReference1.clsErisimKod ErisimIdItem, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetSifreKontrol", ReplyAction="http://tempuri.org/IErisimKod/GetSifreKontrolResponse")]
        bool GetSifreKontrol(string EmailAdres, string Sifre, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/SetUnvanGuncelle", ReplyAction="http://tempuri.org/IErisimKod/SetUnvanGuncelleResponse")]
        bool SetUnvanGuncelle(Guncelleme.ServiceReference1.clsErisimKod ErisimIdItem, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/SetKeyKodUnvanGuncelle", ReplyAction="http://tempuri.org/IErisimKod/SetKeyKodUnvanGuncelleResponse")]
        bool SetKeyKodUnvanGuncelle(string KeyKod, string Unvan, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetOzelSifreKontrol", ReplyAction="http://tempuri.org/IErisimKod/GetOzelSifreKontrolResponse")]
        bool GetOzelSifreKontrol(string Sifre, ref Guncelleme.ServiceReference1.Security SecGuvenlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetProgramGuncelleme", ReplyAction="http://tempuri.org/IErisimKod/GetProgramGuncellemeResponse")]
        Guncelleme.ServiceReference1.clsGuncelleme GetProgramGuncelleme(string ProgramAd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/SecurityMod", ReplyAction="http://tempuri.org/IErisimKod/SecurityModResponse")]
        Guncelleme.ServiceReference1.Security SecurityMod();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErisimKod/GetSerialKontrol", ReplyAction="http://tempuri.org/IErisimKod/GetSerialKontrolResponse")]
        bool GetSerialKontrol(string KeyKod, string BilgisayarId, string Modul, ref string Mesaj);
    }
}

namespace SinKien.IBAN4Net { }

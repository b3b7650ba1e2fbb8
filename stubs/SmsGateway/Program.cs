// Stand-in for the outside SMS gateway, which can't be reached here: it takes the JSON
// that LoginWindow.SmsGonder posts and "delivers" each message by printing "<gsm>: <mesajBilgisi>".
var app = WebApplication.Create(args);

app.MapPost("/api_json/v1/Sms/Send_1_N", (SmsIstegi istek) =>
{
    foreach (var gsm in istek.GsmBilgisi)
    {
        Console.WriteLine($"{gsm}: {istek.MesajBilgisi}");
    }

    return Results.Ok();
});

app.Run();

internal record SmsIstegi(string MesajBilgisi, string[] GsmBilgisi);

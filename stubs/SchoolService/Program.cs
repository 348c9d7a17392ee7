// Stand-in for the school service that ClassManagement talks to; it is not the real service.
// - GET /api/User/getVierificationCode: a new uuid and a captcha image of four random digits.
// - POST /api/user/login: accepts the one account given on the command line, with the code
//   issued for that uuid (each code serves once).
// - TCP on 127.0.0.1:5555: every line typed on standard input goes, UTF-8, to each client.
// Start: dotnet run --project stubs/SchoolService -- <user> <password> --urls http://127.0.0.1:80
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: SchoolService <user> <password> [--urls http://127.0.0.1:80]");
    return 1;
}
string account = args[0], password = args[1];
var codes = new ConcurrentDictionary<string, string>();

var app = WebApplication.CreateBuilder(args.Skip(2).ToArray()).Build();

app.MapGet("/api/User/getVierificationCode", () =>
{
    string uuid = Guid.NewGuid().ToString();
    string code = Random.Shared.Next(10000).ToString("D4");
    codes[uuid] = code;
    return Results.Json(new { uuid, img = Convert.ToBase64String(Captcha.Bmp(code)) });
});

app.MapPost("/api/user/login", (LoginRequest login) =>
{
    if (login.UUID is null || !codes.TryRemove(login.UUID, out var issued) || issued != login.verificationCode)
        return Results.Json(new { status = false, message = "验证码错误" });
    if (login.userName != account || login.passWord != password)
        return Results.Json(new { status = false, message = "账号或密码错误" });
    return Results.Json(new { status = true, message = "登录成功" });
});

var clients = new ConcurrentDictionary<TcpClient, byte>();
var notices = new TcpListener(IPAddress.Loopback, 5555);
notices.Start();
_ = Task.Run(async () =>
{
    while (true)
        clients[await notices.AcceptTcpClientAsync()] = 0;
});
_ = Task.Run(() =>
{
    string? line;
    while ((line = Console.ReadLine()) != null)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(line);
        foreach (var client in clients.Keys)
        {
            try { client.GetStream().Write(bytes); }
            catch (Exception) { clients.TryRemove(client, out _); client.Dispose(); }
        }
    }
});

app.Run();
return 0;

record LoginRequest(string? userName, string? passWord, string? verificationCode, string? UUID);

/// <summary>
/// Draws the code as a 24-bit BMP, each digit from a 3x5 grid of blocks.
/// </summary>
static class Captcha
{
    static readonly string[] Digits =
    {
        "111101101101111", "010110010010111", "111001111100111", "111001111001111", "101101111001001",
        "111100111001111", "111100111101111", "111001001001001", "111101111101111", "111101111001111",
    };
    const int Block = 6, Margin = 10, Gap = 6;

    public static byte[] Bmp(string code)
    {
        int width = 2 * Margin + code.Length * 3 * Block + (code.Length - 1) * Gap;
        int height = 2 * Margin + 5 * Block;
        int stride = (width * 3 + 3) / 4 * 4;
        var bmp = new byte[54 + stride * height];
        void Put(int at, int value) => BitConverter.GetBytes(value).CopyTo(bmp, at);
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
        Put(2, bmp.Length); Put(10, 54); Put(14, 40); Put(18, width); Put(22, height);
        bmp[26] = 1; bmp[28] = 24; Put(34, stride * height);

        for (int y = 0; y < height; y++)
        for (int x = 0; x < width; x++)
        {
            byte shade = 235;
            int cell = x - Margin, row = (y - Margin) / Block, digit = cell / (3 * Block + Gap);
            int column = (cell - digit * (3 * Block + Gap)) / Block;
            if (cell >= 0 && y >= Margin && row < 5 && digit < code.Length && column < 3 && cell % (3 * Block + Gap) < 3 * Block
                && Digits[code[digit] - '0'][row * 3 + column] == '1')
                shade = 40;
            int at = 54 + (height - 1 - y) * stride + x * 3;   // BMP rows run bottom-up
            bmp[at] = bmp[at + 1] = bmp[at + 2] = shade;
        }
        return bmp;
    }
}
